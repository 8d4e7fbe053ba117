// Stand-in for the Unity Android bridge: UnityEngine.AndroidJavaClass and AndroidJavaException, written for this project.
using System;

namespace UnityEngine
{
    /// <summary>Only com.unity3d.player.UnityPlayer exists (see AndroidJavaObject); any other class throws.</summary>
    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(Checked(className), true)
        {
        }

        static string Checked(string className)
        {
            if (className != UnityPlayerClass && className != LocaleClass)
            {
                throw new AndroidJavaException("java.lang.ClassNotFoundException: " + className);
            }

            return className;
        }
    }

    public sealed class AndroidJavaException : Exception
    {
        public AndroidJavaException(string message) : base(message)
        {
        }
    }
}
