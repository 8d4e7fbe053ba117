// Stand-in for UnityEngine (engine core): Random, written for this project.
namespace UnityEngine {
    public static class Random {
        static System.Random _random = new System.Random();

        public static void InitState(int seed) {
            _random = new System.Random(seed);
        }

        public static float value => (float)_random.NextDouble();

        /// <summary>Float range is inclusive of both ends; int range excludes max.</summary>
        public static float Range(float min, float max) => min + (float)_random.NextDouble() * (max - min);

        public static int Range(int min, int max) => max > min ? _random.Next(min, max) : min;
    }
}
