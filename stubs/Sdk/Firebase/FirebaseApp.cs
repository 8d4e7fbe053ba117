// Stand-in for Firebase (App): FirebaseApp and DependencyStatus, written for this project.
namespace Firebase
{
    public enum DependencyStatus
    {
        Available,
        UnavailableOther
    }

    public sealed class FirebaseApp
    {
        static FirebaseApp _defaultInstance;

        public static FirebaseApp DefaultInstance => _defaultInstance ?? (_defaultInstance = new FirebaseApp());

        /// <summary>
        /// Answers Available. The task is complete at once; a continuation given to it runs on the main thread
        /// on a later frame (see FrameTask).
        /// </summary>
        public static FrameTask<DependencyStatus> CheckAndFixDependenciesAsync()
        {
            System.Console.WriteLine("[Firebase] CheckAndFixDependenciesAsync Available");
            return FrameTask<DependencyStatus>.FromResult("[Firebase]", DependencyStatus.Available);
        }
    }
}
