/*
 * Lazily created shared instance; the constructor sets androidVersion to 10, and largeThan23
 * returns true whatever that field holds.
 */
using UnityEngine;

public class AndroidManager {
    private static AndroidManager sAndroidManager;

    private int androidVersion = 12;

    private AndroidManager() {
        this.androidVersion = 10;
    }

    public static AndroidManager GetInstance() {
        if (sAndroidManager == null) {
            sAndroidManager = new AndroidManager();
        }
        return sAndroidManager;
    }

    public bool largeThan23() {
        return true;
    }
}
