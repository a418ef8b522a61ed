using System;

namespace Jalrinor.Maths
{
	public static class MathHelper
	{
		/// <summary>
		/// True when a and b differ by at most tolerance.
		/// </summary>
		public static bool Equal (float a, float b, float tolerance)
		{
			return Math.Abs (a - b) <= tolerance;
		}
	}
}
