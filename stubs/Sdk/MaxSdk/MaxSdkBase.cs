// Stand-in for AppLovin MAX: MaxSdkBase and the nested types the game names, written for this project.
public class MaxSdkBase
{
    public enum BannerPosition
    {
        TopCenter,
        BottomCenter
    }

    /// <summary>Handed to OnSdkInitializedEvent; the game reads nothing from it.</summary>
    public class SdkConfiguration
    {
    }

    public struct Reward
    {
        public string Label;
        public int Amount;

        public override string ToString()
        {
            return "Reward: " + Amount + " " + Label;
        }
    }
}
