// Engine stand-in: Unity's Rect, the members the game calls.
namespace UnityEngine
{
    public struct Rect
    {
        public float x;
        public float y;
        public float width;
        public float height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }

        public override string ToString()
        {
            // Prints like a Vector4, such as "(0.0, 0.0, 1.0, 1.0)", not in Unity's labelled x:,
            // y:, width:, height: form.
            return new Vector4(x, y, width, height).ToString();
        }
    }
}
