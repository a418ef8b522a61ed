/*
 * Declares an empty class named Constant in the Privedex.Constant namespace.
 */
using UnityEngine;

namespace Privedex.Constant {
	public class Constant {
	}
}
