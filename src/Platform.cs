/*
 * Static calls from Unity into methods of the current Android activity, for banner ads, exit ads,
 * full-screen readiness, feature views and purchases. Each call reads the static currentActivity
 * of com.unity3d.player.UnityPlayer and invokes a Java method by name. Any exception is caught and
 * logged through Dev.Log.D, so callers never see a failure. In that case the two query methods
 * return false.
 */
using System;
using UnityEngine;

public class Platform
{
    /// <summary>
    /// Plain int values; no method in this file reads them.
    /// </summary>
    public static int LAND_BOTTOM = 1;
    public static int LAND_BOTTOM_LEFT = 2;
    public static int LAND_TOP_RIGHT = 3;

    /// <summary>
    /// Returns the boolean from the activity's isFullScreenSmallIsReady. A failed call also yields
    /// false, so false does not tell "not ready" apart from "call failed".
    /// </summary>
    public static bool IsFullScreenSmallIsReady() {
        try
        {
            AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            // Call<bool> needs the Java method to return a boolean; if the lookup or the
            // conversion fails, the exception goes to the catch below.
            return jo.Call<bool>("isFullScreenSmallIsReady");
        }
        catch (Exception e)
        {
            Dev.Log.D(e);
        }
        return false;
    }

    /// <summary>
    /// Same pattern as IsFullScreenSmallIsReady, asking isFullScreenSmallIsShowing; false on any
    /// exception.
    /// </summary>
    public static bool IsFullScreenSmallIsShowing()
    {
        try
        {
            AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            return jo.Call<bool>("isFullScreenSmallIsShowing");
        }
        catch (Exception e)
        {
            Dev.Log.D(e);
        }

        return false;
    }

    /// <summary>
    /// Fire-and-forget: nothing is returned, so the caller cannot tell whether the exit ad
    /// appeared.
    /// </summary>
    public static void ShowExitAds()
    {
        try
        {
            AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            jo.Call("showExitAds");
        }
        catch (Exception e)
        {
            Dev.Log.D(e);
        }
    }
    public static void HideExitAds()
    {
        try
        {
            AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            jo.Call("hideExitAds");
        }
        catch (Exception e)
        {
            Dev.Log.D(e);
        }
    }

    /// <summary>
    /// GameController's Start shows ads through GGManager, not this method.
    /// </summary>
    public static void ShowAds()
    {
        try
        {
            AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            jo.Call("showAds");
        }
        catch (Exception e)
        {
            Dev.Log.D(e);
        }
    }

    public static void HideAds()
    {
        try
        {
            AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            jo.Call("hideAds");
        }
        catch (Exception e)
        {
            Dev.Log.D(e);
        }
    }

    public static void ShowFeatureview()
    {
        try
        {
            // The log line comes before the Java call, so it appears even when the call then
            // fails.
            Dev.Log.D("ShowFeatureview");
            AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            jo.Call("showFeatureview");
        }
        catch (Exception e)
        {
            Dev.Log.D(e);
        }
    }

    /// <summary>
    /// type is passed through as the single int argument of showFeatureviewRect; it is not checked
    /// or mapped here.
    /// </summary>
    public static void ShowFeatureviewRect(int type)
    {
        try
        {
            Dev.Log.D("ShowFeatureviewRect");
            AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            jo.Call("showFeatureviewRect", type);
        }
        catch (Exception e)
        {
            Dev.Log.D(e);
        }
    }

    public static void HideFeatureview()
    {
        try
        {
            AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            jo.Call("hideFeatureview");
        }
        catch (Exception e)
        {
            Dev.Log.D(e);
        }
    }

    /// <summary>
    /// The product id is forwarded unchanged. The method returns nothing, so the purchase outcome
    /// is not reported back through this call.
    /// </summary>
    public static void Purchase(int id)
    {
        try
        {
            AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            jo.Call("purchase",id);
        }
        catch (Exception e)
        {
            Dev.Log.D(e);
        }
    }
}
