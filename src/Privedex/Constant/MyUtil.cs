/*
 * Date helpers that subtract the second DateTime from the first by ticks and return the gap as
 * total seconds, total days, or the raw TimeSpan. Results are negative when the first date is
 * earlier.
 */
using UnityEngine;
using System;

namespace Privedex.Constant {
	public class MyUtil {
		public static double DateDiff(System.DateTime DateTime1, System.DateTime DateTime2) {
		    TimeSpan ts1 = new TimeSpan(DateTime1.Ticks);
		    TimeSpan ts2 = new TimeSpan(DateTime2.Ticks);
		    TimeSpan ts = ts1.Subtract(ts2);
		    return ts.TotalSeconds;
		}
		
		public static double DateDiffDay(System.DateTime DateTime1, System.DateTime DateTime2) {
			TimeSpan ts1 = new TimeSpan(DateTime1.Ticks);
		    TimeSpan ts2 = new TimeSpan(DateTime2.Ticks);
		    TimeSpan ts = ts1.Subtract(ts2);
		    return ts.TotalDays;
		}

		public static TimeSpan DateDiffTime(System.DateTime DateTime1, System.DateTime DateTime2) {
		    TimeSpan ts1 = new TimeSpan(DateTime1.Ticks);
		    TimeSpan ts2 = new TimeSpan(DateTime2.Ticks);
		    TimeSpan ts = ts1.Subtract(ts2);
		    return ts;
		}
	}
}
