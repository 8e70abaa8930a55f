// Stand-in for Unity's input: the touches, buttons and keys of one frame, which the host sets and
// the engine clears when the frame ends.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum TouchPhase { Began, Moved, Ended }

    public enum KeyCode { Escape }

    public struct Touch
    {
        public Vector2 position;
        public TouchPhase phase;
    }

    public static class Input
    {
        public static Touch[] touches = new Touch[0];
        public static readonly HashSet<string> buttonsDown = new HashSet<string>(), buttonsHeld = new HashSet<string>(), buttonsUp = new HashSet<string>();
        public static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();

        public static int touchCount { get { return touches.Length; } }
        public static Touch GetTouch(int index) { return touches[index]; }
        public static bool GetButton(string buttonName) { return buttonsHeld.Contains(buttonName); }
        public static bool GetButtonDown(string buttonName) { return buttonsDown.Contains(buttonName); }
        public static bool GetButtonUp(string buttonName) { return buttonsUp.Contains(buttonName); }
        public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }

        internal static void Clear()
        {
            touches = new Touch[0];
            buttonsDown.Clear();
            // Held buttons are cleared too, so GetButton is true only in frames the host sets it,
            // unlike Unity's, which holds until release.
            buttonsHeld.Clear();
            buttonsUp.Clear();
            keysDown.Clear();
        }
    }
}
