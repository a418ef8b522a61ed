/*
 * Lazily created single shared object holding one replay flag that starts true; getInstance builds
 * it on the first call and returns the same object afterwards.
 */
namespace Privedex.Replay
{
    public class Settings
    {
        private static Settings instance;

        private bool replay;

        private Settings()
        {
            replay = true;
        }

        public static Settings getInstance()
        {
            if (instance != null)
            {
                return instance;
            }
            return instance = new Settings();
        }

        public bool isReplay()
        {
            return replay;
        }

        public void setReplay(bool replay)
        {
            this.replay = replay;
        }
    }
}
