/*
 * A marker interface with no members, so implementing it requires nothing.
 */
namespace Jalrinor.UI {
	public interface IUIPage {
	}
}
