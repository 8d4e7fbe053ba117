// Stand-in for UnityEngine (engine core): Time, advanced by Engine.Frame, written for this project.
namespace UnityEngine {
    public static partial class Time {
        /// <summary>
        /// Every frame here lasts exactly 1/60 s, and realtimeSinceStartup only advances per frame,
        /// while Unity measures real elapsed time.
        /// </summary>
        internal const float FrameLength = 1f / 60f;

        public static float timeScale { get; set; } = 1f;
        public static float deltaTime { get; internal set; }
        public static float unscaledDeltaTime { get; internal set; }
        public static float time { get; internal set; }
        public static float unscaledTime { get; internal set; }
        public static float realtimeSinceStartup => unscaledTime;
        public static int frameCount { get; internal set; }

        internal static void Reset() {
            timeScale = 1f;
            deltaTime = 0f;
            unscaledDeltaTime = 0f;
            time = 0f;
            unscaledTime = 0f;
            frameCount = 0;
        }

        internal static void Advance() {
            frameCount++;
            unscaledDeltaTime = FrameLength;
            deltaTime = FrameLength * timeScale;
            unscaledTime += unscaledDeltaTime;
            time += deltaTime;
        }
    }
}
