// A plain stand-in for the Unity engine: textures and the UI's text and images, which hold their values and draw nothing.
namespace UnityEngine
{
    public class Texture : Object
    {
        public int width, height;
    }

    public class Texture2D : Texture
    {
        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text;
    }

    public class RawImage : Behaviour
    {
        public Texture texture;
        public Rect uvRect;
    }
}
