using UnityEngine;

// A swinging ball: the same swing as SwingBoard (zuo is the direction).
public class SO_Ball : SwingBoard {
}
