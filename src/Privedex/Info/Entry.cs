namespace Privedex.Info
{
	/// <summary>
	/// An Init entry: its key, and its saved fields kept in FileUtils as "key.field".
	/// </summary>
	public class Entry
	{
		public string key;

		/// <summary>
		/// Reads back the saved fields; entries that play never changes keep their defaults.
		/// </summary>
		public virtual void load ()
		{
		}

		protected int read (string field, int value)
		{
			string s = FileUtils.getInstance ().ReadFile (key + "." + field);
			if (s != null)
				value = int.Parse (s);
			return value;
		}

		protected void write (string field, object value)
		{
			FileUtils.getInstance ().WriteFile (key + "." + field, value);
		}
	}
}
