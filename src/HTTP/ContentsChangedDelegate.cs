/*
 * Declares a delegate that takes no parameters and returns nothing.
 */
namespace HTTP
{
	public delegate void ContentsChangedDelegate();
}
