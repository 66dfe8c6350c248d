// Stand-in for the Unity engine's graphics objects (Shader, Material, Renderer, Texture, Texture2D,
// ImageConversion), written for this project. Nothing is drawn: textures keep their pixels in
// memory (bottom row first, as in Unity), decode PNG and JPG and encode JPG with System.Drawing.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;

namespace UnityEngine
{
    public class Shader : Object
    {
        static readonly Dictionary<string, Shader> cache = new Dictionary<string, Shader>();

        /// <summary>Every name is found; the same name gives the same Shader.</summary>
        public static Shader Find(string name)
        {
            Shader s;
            if (!cache.TryGetValue(name, out s))
                cache[name] = s = new Shader { name = name };
            return s;
        }
    }

    public class Material : Object
    {
        public Material(Shader shader) { this.shader = shader; }
        public Shader shader { get; set; }
        public Texture mainTexture { get; set; }
        public int renderQueue { get; set; } = 2000;
    }

    public class Renderer : Component
    {
        [SerializeField] Material[] m_Materials = new Material[0];

        public Material sharedMaterial
        {
            get { return m_Materials.Length > 0 ? m_Materials[0] : null; }
            set
            {
                var a = (Material[])m_Materials.Clone();
                if (a.Length == 0) a = new Material[1];
                a[0] = value;
                m_Materials = a;
            }
        }

        public Material[] sharedMaterials
        {
            get { return (Material[])m_Materials.Clone(); }
            set { m_Materials = value == null ? new Material[0] : (Material[])value.Clone(); }
        }
    }

    public class Texture : Object
    {
        public virtual int width { get; set; }
        public virtual int height { get; set; }
    }

    public enum TextureFormat { RGB24 = 3 }

    public class Texture2D : Texture
    {
        Color[] pixels;

        public Texture2D(int width, int height) { Resize(width, height); }

        public Texture2D(int width, int height, TextureFormat format, bool mipChain) { Resize(width, height); }

        internal void Resize(int w, int h)
        {
            base.width = w;
            base.height = h;
            pixels = new Color[w * h];
        }

        public Color[] GetPixels() { return (Color[])pixels.Clone(); }

        public void SetPixels(Color[] colors)
        {
            if (colors == null || colors.Length != pixels.Length)
                throw new ArgumentException("SetPixels: the array must hold width*height colors");
            Array.Copy(colors, pixels, pixels.Length);
        }

        internal Color32[] GetPixels32() { return Array.ConvertAll(pixels, c => (Color32)c); }
        internal void SetPixels32(Color32[] colors) { SetPixels(Array.ConvertAll(colors, c => (Color)c)); }

        public void Apply() { }
        public void Apply(bool updateMipmaps) { }
    }

    public static class ImageConversion
    {
        /// <summary>Decodes PNG or JPG bytes into the texture, resizing it to the image; false (texture unchanged) when they are not an image.</summary>
        public static bool LoadImage(this Texture2D tex, byte[] data)
        {
            Bitmap bmp = null;
            int w, h;
            try { bmp = new Bitmap(new MemoryStream(data)); w = bmp.Width; h = bmp.Height; } // libgdiplus may fail only at Width
            catch (Exception) { if (bmp != null) bmp.Dispose(); return false; }
            using (bmp)
            {
                var raw = new byte[w * h * 4];
                BitmapData bd = bmp.LockBits(new Rectangle(0, 0, w, h), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
                for (int y = 0; y < h; y++)
                    Marshal.Copy(bd.Scan0 + y * bd.Stride, raw, y * w * 4, w * 4);
                bmp.UnlockBits(bd);
                var px = new Color32[w * h];
                for (int y = 0; y < h; y++)
                    for (int x = 0; x < w; x++)
                    {
                        int i = (y * w + x) * 4; // BGRA, top row first
                        px[(h - 1 - y) * w + x] = new Color32(raw[i + 2], raw[i + 1], raw[i], raw[i + 3]);
                    }
                tex.Resize(w, h);
                tex.SetPixels32(px);
            }
            return true;
        }

        public static byte[] EncodeToJPG(this Texture2D tex) { return EncodeToJPG(tex, 75); }

        public static byte[] EncodeToJPG(this Texture2D tex, int quality)
        {
            ImageCodecInfo codec = Array.Find(ImageCodecInfo.GetImageEncoders(), c => c.FormatID == ImageFormat.Jpeg.Guid);
            var args = new EncoderParameters(1);
            args.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, (long)Mathf.Clamp(quality, 1, 100));
            int w = tex.width, h = tex.height;
            Color32[] px = tex.GetPixels32();
            var raw = new byte[w * h * 4];
            for (int y = 0; y < h; y++)
                for (int x = 0; x < w; x++)
                {
                    Color32 c = px[(h - 1 - y) * w + x];
                    int i = (y * w + x) * 4;
                    raw[i] = c.b; raw[i + 1] = c.g; raw[i + 2] = c.r; raw[i + 3] = c.a;
                }
            using (var bmp = new Bitmap(w, h, PixelFormat.Format32bppArgb))
            using (var ms = new MemoryStream())
            {
                BitmapData bd = bmp.LockBits(new Rectangle(0, 0, w, h), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
                for (int y = 0; y < h; y++)
                    Marshal.Copy(raw, y * w * 4, bd.Scan0 + y * bd.Stride, w * 4);
                bmp.UnlockBits(bd);
                bmp.Save(ms, codec, args);
                return ms.ToArray();
            }
        }
    }
}
