/*
 * Turns purchase IDs and video callbacks into changes on the shared MyEnvironment instance,
 * fetched once in Awake, and each frame advances play-time counters and the power timer.
 */
using UnityEngine;
using Privedex.Constant;

public class AndroidReceiver : MonoBehaviour {
    private MyEnvironment environment;
    private bool video;
    private void Awake() {
        environment = MyEnvironment.GetInstance();
    }
    private void Update() {
        MyAchievement.GetInstance().Once_time = Time.time;
        MyAchievement.GetInstance().Total_time += Time.deltaTime;
        // The power timer only runs while power is below its maximum.
        if (environment.Power < environment.Max_power) {
            environment.Power_time += Time.deltaTime;
        }
    }
    private void Purchase(string id) {
        GGManager.Log("Purchase:" + id);

        // int.Parse throws on a non-numeric ID.
        int code = int.Parse(id);

        if (code == 0) {
            environment.buyMaxPower();
        }
        else {
            environment.buyDiamond(environment.getBuck(code)); 
        }

        // Code 1 skips ChangeAddFree, while every other code, including 0, calls it.
        if (code != 1) {
            environment.ChangeAddFree(); 
        }
    }
    private void onVideoCompleted() {
        video = true;
    }
    private void onVideoStarted() {
    }

    private void onVideoShow() {
    }

    private void onVideoHide() {
        // The bonus is paid only if completion arrived before hide, and resetting the flag pays
        // each completion once.
        if (video) {
            environment.getVideoBonus();
        }
        video = false;
    }

    private void onVideoFetchFailed() {
        environment.VideoInit(false);
    }

    private void onVideoFetchCompleted() {
        environment.VideoInit(true);
    }
}
