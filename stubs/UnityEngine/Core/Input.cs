// Stand-in for UnityEngine (engine core): Input and KeyCode, keys and mouse for the current frame, written for this project.
using System.Collections.Generic;

namespace UnityEngine {
    public enum KeyCode {
        None = 0,
        Backspace = 8,
        Tab = 9,
        Return = 13,
        Escape = 27,
        Space = 32,
        Alpha0 = 48,
        Alpha1 = 49,
        Alpha2 = 50,
        Alpha3 = 51,
        Alpha4 = 52,
        Alpha5 = 53,
        Alpha6 = 54,
        Alpha7 = 55,
        Alpha8 = 56,
        Alpha9 = 57,
        A = 97,
        B = 98,
        C = 99,
        D = 100,
        E = 101,
        F = 102,
        G = 103,
        H = 104,
        I = 105,
        J = 106,
        K = 107,
        L = 108,
        M = 109,
        N = 110,
        O = 111,
        P = 112,
        Q = 113,
        R = 114,
        S = 115,
        T = 116,
        U = 117,
        V = 118,
        W = 119,
        X = 120,
        Y = 121,
        Z = 122,
        UpArrow = 273,
        DownArrow = 274,
        RightArrow = 275,
        LeftArrow = 276,
        Menu = 319,
        Mouse0 = 323,
        Mouse1 = 324,
        Mouse2 = 325
    }

    /// <summary>
    /// A key pressed with Engine.PressKey is down and held during the next frame and up in the
    /// frame after. The mouse button edges are taken at the start of each frame.
    /// </summary>
    public static partial class Input {
        static readonly HashSet<KeyCode> _pending = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> _down = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> _up = new HashSet<KeyCode>();
        static bool _mouseHeld;
        static bool _mouseHeldLastFrame;
        static bool _mouseDown;
        static bool _mouseUp;

        public static Vector3 mousePosition { get; private set; }
        /// <summary>
        /// A held left mouse button counts as one touch here, unlike Unity, where the mouse adds no
        /// touches.
        /// </summary>
        public static int touchCount => _mouseHeld ? 1 : 0;

        public static bool GetKeyDown(KeyCode key) => _down.Contains(key);
        /// <summary>
        /// Reads the GetKeyDown set, so a key counts as held only in the one frame after PressKey,
        /// unlike Unity, where GetKey stays true while held.
        /// </summary>
        public static bool GetKey(KeyCode key) => _down.Contains(key);
        public static bool GetKeyUp(KeyCode key) => _up.Contains(key);

        /// <summary>
        /// Only button 0 is tracked, so 1 and 2 always give false, unlike Unity.
        /// </summary>
        public static bool GetMouseButton(int button) => button == 0 && _mouseHeld;
        public static bool GetMouseButtonDown(int button) => button == 0 && _mouseDown;
        public static bool GetMouseButtonUp(int button) => button == 0 && _mouseUp;

        internal static void PressKey(KeyCode key) {
            _pending.Add(key);
        }

        internal static void SetMouse(Vector3 position, bool held) {
            mousePosition = position;
            _mouseHeld = held;
        }

        internal static void BeginFrame() {
            _up.Clear();
            _up.UnionWith(_down);
            _down.Clear();
            _down.UnionWith(_pending);
            _pending.Clear();
            _mouseDown = _mouseHeld && !_mouseHeldLastFrame;
            _mouseUp = !_mouseHeld && _mouseHeldLastFrame;
            _mouseHeldLastFrame = _mouseHeld;
        }

        internal static void Reset() {
            _pending.Clear();
            _down.Clear();
            _up.Clear();
            _mouseHeld = false;
            _mouseHeldLastFrame = false;
            _mouseDown = false;
            _mouseUp = false;
            mousePosition = Vector3.zero;
        }
    }
}
