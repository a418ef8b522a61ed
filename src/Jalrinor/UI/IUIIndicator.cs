/*
 * A contract with one member, Refresh, which takes and returns nothing.
 */
namespace Jalrinor.UI {
	public interface IUIIndicator {
		void Refresh ();
	}
}
