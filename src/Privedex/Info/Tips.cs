namespace Privedex.Info
{
	/// <summary>
	/// A hint text.
	/// </summary>
	public class Tips : Entry
	{
		public string text;
	}
}
