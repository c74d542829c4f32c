/*
 * Stand-in for XNA (Microsoft.Xna.Framework), the game's host library. It is not XNA's code: it
 * holds only what the mod menu's tabs call, written from those calls.
 */
using System;
using System.IO;

namespace Microsoft.Xna.Framework
{
    public struct Point
    {
        public int X, Y;

        public Point(int x, int y) { X = x; Y = y; }
    }

    public struct Rectangle
    {
        public int X, Y, Width, Height;

        public Rectangle(int x, int y, int width, int height) { X = x; Y = y; Width = width; Height = height; }

        public static bool operator ==(Rectangle a, Rectangle b)
        {
            return a.X == b.X && a.Y == b.Y && a.Width == b.Width && a.Height == b.Height;
        }

        public static bool operator !=(Rectangle a, Rectangle b) { return !(a == b); }

        public override bool Equals(object obj) { return obj is Rectangle && this == (Rectangle)obj; }

        public override int GetHashCode() { return X ^ (Y << 8) ^ (Width << 16) ^ (Height << 24); }
    }

    public struct Color
    {
        public byte R, G, B;

        public Color(int r, int g, int b) { R = (byte)r; G = (byte)g; B = (byte)b; }

        public static Color White { get { return new Color(255, 255, 255); } }
    }

    public struct Vector2
    {
        public float X, Y;

        public Vector2(float x, float y) { X = x; Y = y; }
    }

    public struct Vector3
    {
        public float X, Y, Z;

        public Vector3(float x, float y, float z) { X = x; Y = y; Z = z; }

        public override string ToString() { return "(" + X + ", " + Y + ", " + Z + ")"; }
    }

    public class GameTime
    {
    }
}

namespace Microsoft.Xna.Framework.Graphics
{
    public class SpriteFont
    {
        public int LineSpacing;

        public SpriteFont(int lineSpacing) { LineSpacing = lineSpacing; }
    }

    public class Texture2D
    {
        public int Width, Height;

        public Texture2D(int width, int height) { Width = width; Height = height; }
    }
}

namespace Microsoft.Xna.Framework.Content
{
    public class ContentManager
    {
        /// <summary>
        /// Loads a picture from the Content folder beside the program: the asset name with the
        /// platform's separator and ".png". A missing asset throws, as the game's loader does.
        /// </summary>
        public T Load<T>(string assetName)
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Content",
                assetName.Replace('\\', Path.DirectorySeparatorChar) + ".png");
            using (BinaryReader reader = new BinaryReader(File.OpenRead(path)))
            {
                // A PNG's width and height are big-endian words at bytes 16 and 20 of the file.
                reader.ReadBytes(16);
                byte[] size = reader.ReadBytes(8);
                Array.Reverse(size);
                return (T)(object)new Graphics.Texture2D(BitConverter.ToInt32(size, 4), BitConverter.ToInt32(size, 0));
            }
        }
    }
}

namespace Microsoft.Xna.Framework.Audio { class Marker { } }
namespace Microsoft.Xna.Framework.Input.Touch { class Marker { } }
namespace Microsoft.Xna.Framework.Media { class Marker { } }
