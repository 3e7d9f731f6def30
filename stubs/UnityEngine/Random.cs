// Stand-in for Unity's Random: a seedable generator (InitState fixes the rolls). Range over ints
// excludes max; over floats it includes both ends.
namespace UnityEngine
{
    public static class Random
    {
        static System.Random rng = new System.Random();

        public static void InitState(int seed) { rng = new System.Random(seed); }

        public static int Range(int min, int max)
        {
            if (max <= min) return min;
            return rng.Next(min, max);
        }

        public static float Range(float min, float max)
        {
            return min + (float)Unit() * (max - min);
        }

        // 0..1, both ends included.
        static double Unit() { return rng.Next(0, int.MaxValue) / (double)(int.MaxValue - 1); }
    }
}
