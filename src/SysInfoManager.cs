/*
 * The device tier: high picks Playing over Playing_low and opens Endless.
 */
using UnityEngine;

public static class SysInfoManager
{
	// High tier: at least 2 processor cores and at least 1024 MB of system memory.
	public static bool SysLevelHigh
	{
		get { return SystemInfo.processorCount >= 2 && SystemInfo.systemMemorySize >= 1024; }
	}
}
