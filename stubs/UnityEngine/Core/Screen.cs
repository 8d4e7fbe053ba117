// Stand-in for UnityEngine (engine core): Screen, a phone-sized portrait screen, written for this project.
namespace UnityEngine {
    public enum ScreenOrientation {
        Portrait = 1,
        PortraitUpsideDown = 2,
        LandscapeLeft = 3,
        LandscapeRight = 4,
        AutoRotation = 5
    }

    public static partial class Screen {
        public static int width => 1080;
        public static int height => 1920;
        public static float dpi => 440f;
        public static Rect safeArea => new Rect(0f, 0f, width, height);
        public static ScreenOrientation orientation { get; set; } = ScreenOrientation.Portrait;
    }
}
