// Stand-in for the game engine's textures and web loader (UnityEngine), not the engine: a texture is
// its RGB pixels in memory, PNG is read and written through the BigGustave package, and WWW reads
// only file:// addresses, at once; a coroutine that yields it goes on in the next frame.
using System.IO;
using BigGustave;

namespace UnityEngine
{
    public enum TextureFormat { RGB24 }

    public sealed class Texture2D : Object
    {
        int width, height;
        byte[] rgb;

        public Texture2D(int width, int height, TextureFormat format, bool mipmap)
        {
            this.width = width;
            this.height = height;
            rgb = new byte[width * height * 3];
        }

        internal void Load(Png png)
        {
            width = png.Width;
            height = png.Height;
            rgb = new byte[width * height * 3];
            for (int i = 0; i < width * height; i++)
            {
                Pixel pixel = png.GetPixel(i % width, i / width);
                (rgb[3 * i], rgb[3 * i + 1], rgb[3 * i + 2]) = (pixel.R, pixel.G, pixel.B);
            }
        }

        public byte[] EncodeToPNG()
        {
            PngBuilder png = PngBuilder.Create(width, height, false);
            for (int i = 0; i < width * height; i++)
                png.SetPixel(rgb[3 * i], rgb[3 * i + 1], rgb[3 * i + 2], i % width, i / width);
            return png.Save();
        }

        internal override void Free() => rgb = null;
    }

    public sealed class WWW
    {
        readonly byte[] bytes;

        public WWW(string url)
        {
            string path = url.StartsWith("file://") ? url.Substring("file://".Length) : url;
            if (File.Exists(path))
                bytes = File.ReadAllBytes(path);
        }

        /// <summary>When nothing was read, the texture becomes the engine's 8 × 8 placeholder, blank here.</summary>
        public void LoadImageIntoTexture(Texture2D texture) =>
            texture.Load(Png.Open(bytes ?? new Texture2D(8, 8, TextureFormat.RGB24, false).EncodeToPNG()));
    }
}
