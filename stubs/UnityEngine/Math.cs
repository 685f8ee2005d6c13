// Stand-in for the Unity engine: vectors, colours, random numbers and time.
namespace UnityEngine {

    public struct Vector3 {
        public float x, y, z;

        public Vector3(float x, float y, float z) {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 zero => new Vector3(0, 0, 0);
        public static Vector3 one => new Vector3(1, 1, 1);
        public static Vector3 up => new Vector3(0, 1, 0);
        public float sqrMagnitude => x * x + y * y + z * z;

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

        public static Vector3 Lerp(Vector3 a, Vector3 b, float t) {
            return a + (b - a) * Math.Clamp(t, 0f, 1f);
        }

        public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
    }

    public struct Vector2 {
        public static Vector2 zero => new Vector2();
    }

    public struct Color {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a = 1f) {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public override string ToString() => $"({r:F2}, {g:F2}, {b:F2}, {a:F2})";
    }

    public static class Mathf {
        public const float Infinity = float.PositiveInfinity;
    }

    public static class Random {
        private static System.Random generator = new System.Random();

        public static void InitState(int seed) {
            generator = new System.Random(seed);
        }

        // As in Unity, the int form never returns max.
        public static int Range(int min, int max) => generator.Next(min, max);
        public static float Range(float min, float max) => min + (float)generator.NextDouble() * (max - min);
        public static float value => (float)generator.NextDouble();
    }

    // One frame is one fixed step and one update, both 0.02 s long.
    public static class Time {
        public static float deltaTime => 0.02f;
    }
}
