// Stand-in for the Unity engine: its value types, only what the scripts call.
namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        /// <summary>
        /// This stub prints the raw floats, unlike Unity, which prints each component with a fixed
        /// number of decimals.
        /// </summary>
        public override string ToString() { return "(" + x + ", " + y + ")"; }
    }

    /// <summary>
    /// This stub has no constructor taking x, y and z, unlike Unity's Vector3.
    /// </summary>
    public struct Vector3
    {
        public float x, y, z;

        public static Vector3 zero { get { return new Vector3(); } }
    }

    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }

        public bool Contains(Vector2 point)
        {
            return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
        }

        /// <summary>
        /// This stub prints "(x 1, y 2, w 3, h 4)", unlike Unity, which prints x:, y:, width: and
        /// height: with two decimals.
        /// </summary>
        public override string ToString() { return "(x " + x + ", y " + y + ", w " + width + ", h " + height + ")"; }
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a = 1)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public override string ToString() { return "RGBA(" + r.ToString("0.00") + ", " + g.ToString("0.00") + ", " + b.ToString("0.00") + ", " + a.ToString("0.00") + ")"; }
    }
}
