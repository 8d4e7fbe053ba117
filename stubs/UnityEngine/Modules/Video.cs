// Stand-in for UnityEngine.Video: VideoPlayer holding its clip and playing state, and VideoClip, written for this project.
namespace UnityEngine.Video {
    public class VideoPlayer : Behaviour {
        public delegate void EventHandler(VideoPlayer source);

        /// <summary>
        /// Raised when a clip reaches its end; no video is decoded here, so clips never end.
        /// </summary>
        public event EventHandler loopPointReached {
            add { }
            remove { }
        }

        public VideoClip clip { get; set; }
        public bool isPlaying { get; private set; }

        public void Play() {
            isPlaying = true;
        }
    }

    public class VideoClip : Object {
    }
}
