/*
 * Turns FingerGestures events into steering, jump and crouch input for the game controller on the
 * same object. The first press starts the game. After that, a press on one half of the screen asks
 * for a jump. A finger held on the other half becomes the steering finger, and its swipes set v or
 * inputcrouch. fingerIndex holds that finger's index, with -10 meaning none. Update clears v, crouch and
 * fingerIndex once that finger is gone, and repalyEnd zeroes the public inputs. Touches whose ray
 * through the UI camera hits layer 19 are ignored.
 */
using UnityEngine;
using Privedex.Constant;

public class FingerListenner : MonoBehaviour {
	public GameObject player;
	public float v;
	public float h;
    /// <summary>
    /// -10 means no steering finger is tracked, and every check compares against it, so any new
    /// value must stay outside the range of finger indices.
    /// </summary>
    private int fingerIndex = -10;
    public bool inputjump;
    public bool inputcrouch;
	private Camera uiCamera;
    private GameController gamecontroller;
    public bool begin;
	
    private MyEnvironment environment;
    // Use this for initialization
    void Start () {
		inputjump = false;
		inputcrouch = false;
		// A GameObject named "uiCamera" with a Camera must exist in the scene when Start runs.
		uiCamera = GameObject.Find("uiCamera").GetComponent<Camera>();
        gamecontroller = GetComponent<GameController>();
        environment = MyEnvironment.GetInstance();
	}

    public void repalyEnd() {
        v = 0f;
        inputjump = false;
        inputcrouch = false;
    }
    // Update is called once per frame
    void Update() {

        FingerGestures.Finger temp = null;
        Debug.Log("count:"+fingerIndex + "    FingerGestures.instance.fingers.Length:" + FingerGestures.instance.fingers.Length);
        // The range guard keeps GetFinger inside the fingers array; while fingerIndex is -10, temp stays
        // null.
        if (fingerIndex >= 0 && fingerIndex < FingerGestures.instance.fingers.Length)
        {
            temp = FingerGestures.GetFinger(fingerIndex);
        }
        // Releases steering when the tracked finger is up or all touches ended; for example fingerIndex
        // 1 with touchCount 0 gives v 0 and fingerIndex -10. inputjump is not cleared here.
        if (fingerIndex != -10 && (Input.touchCount == 0 || temp == null || !temp.IsDown))
        {
            v = 0f;
		    inputcrouch = false;
            fingerIndex = -10;
        }
    }

    void OnFingerUp(FingerUpEvent e) {
        if (fingerIndex == e.Finger.Index)
        {
            fingerIndex = -10;
        }
    }

	void OnFingerDown (FingerDownEvent e) {
        
        // The very first press only starts the game. If it lands on the steering half it also
        // becomes the steering finger, and it never produces a jump.
        if (!gamecontroller.gamestart)
        {
            gamecontroller.gameStart();
            // Multiplying both sides by environment.Invert reverses the comparison when Invert is
            // negative, which swaps the steering half and the jump half.
            if(e.Position.x * environment.Invert < Screen.width / 2d * environment.Invert)
            {
                fingerIndex = e.Finger.Index;
            }
            return;
        }

        // The mask 1 << 19 selects layer 19 only; a hit means the touch is on that UI layer, so it
        // is not game input.
        if (Physics.Raycast(uiCamera.ScreenPointToRay(e.Position), 10000f, 1 << 19)){
			return;
		}

        if (e.Position.x * environment.Invert > Screen.width / 2d * environment.Invert)
        {
            // A jump is refused during a replay, before the start, after death, while crouching,
            // or while the player is not controllable.
            if (gamecontroller.isReplay || !gamecontroller.gamestart || gamecontroller.player_die || gamecontroller.playerController.isCrouching || !gamecontroller.playerController.isControllable)
            {
                return;
            }
            inputjump = true;
        }
        else if(fingerIndex == -10)
        {
            // Only the first finger on the steering half is tracked; later ones are ignored until
            // fingerIndex returns to -10.
            fingerIndex = e.Finger.Index;
        }
	}
    void OnFingerMove(FingerMotionEvent e)
    {
        if (gamecontroller.isReplay || !gamecontroller.gamestart || gamecontroller.player_die)
        {
            return;
        }

        if (Physics.Raycast(uiCamera.ScreenPointToRay(e.Position), 10000f, 1 << 19))
        {
            return;
        }

        // Crouch is cleared on every move and set again only by a downward swipe.
        inputcrouch = false;

        if (e.Finger.Index == fingerIndex) {
            // The swipe counts as horizontal when twice the x travel exceeds the y travel; for
            // example dx 30 and dy 50 gives 60 > 50, so it is horizontal.
            if (Mathf.Abs(e.Finger.StartPosition.x - e.Position.x)*2 > Mathf.Abs(e.Finger.StartPosition.y-e.Finger.Position.y))
            {
                if (e.Finger.StartPosition.x < e.Position.x)
                {
                    // A right swipe gives 2 and a left swipe gives -1; v keeps that value until
                    // the finger is released.
                    v = 2;
                }
                else
                {
                    v = -1;
                }
           
            }
            else {
                // A downward swipe sets v to 0 and crouch, since screen y grows upward; an upward
                // vertical swipe leaves v unchanged.
                if (e.Finger.StartPosition.y - e.Position.y > 0)
                {
                    v = 0;
                    inputcrouch = true;
                }
            }
                    
        }




    }
}
