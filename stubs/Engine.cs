/*
 * Stand-in for the game's engine (the DRARAVAN namespaces): its game base, drawing types, UI
 * controls and network gamers. It is not the engine's code: it holds only what the mod menu's tabs
 * call, written from those calls, plus the entry points through which a host selects tabs, runs
 * frames, sets the screen size and clicks. Nothing is drawn.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace DRARAVAN
{
    public class DRARAVANGame
    {
        public ContentManager Content = new ContentManager();
    }

    public struct IntVector3
    {
        public int X, Y, Z;

        public IntVector3(int x, int y, int z) { X = x; Y = y; Z = z; }

        public static explicit operator IntVector3(Vector3 v) { return new IntVector3((int)v.X, (int)v.Y, (int)v.Z); }

        public override string ToString() { return "(" + X + ", " + Y + ", " + Z + ")"; }
    }
}

namespace DRARAVAN.Drawing
{
    public struct Size
    {
        public int Width, Height;

        public Size(int width, int height) { Width = width; Height = height; }
    }

    public class Sprite
    {
        public Texture2D Texture;
        public Rectangle SourceRectangle;

        public Sprite(Texture2D texture, Rectangle sourceRectangle) { Texture = texture; SourceRectangle = sourceRectangle; }
    }

    public class ScalableFrame
    {
    }

    public class ScreenGroup
    {
    }
}

namespace DRARAVAN.Drawing.UI
{
    public static class Screen
    {
        public static ScreenAdjuster Adjuster = new ScreenAdjuster();
    }

    public class ScreenAdjuster
    {
        public Rectangle ScreenRect;
        public Vector2 ScaleFactor;

        /// <summary>Called by the host when the window's size changes: scale 1 is 1280x720.</summary>
        public void SetScreenSize(int width, int height)
        {
            ScreenRect = new Rectangle(0, 0, width, height);
            ScaleFactor = new Vector2(width / 1280f, height / 720f);
        }
    }
}

namespace DRARAVAN.Drawing.UI.Controls
{
    public class UIControl
    {
        public Point LocalPosition;
        public float Scale = 1;
        public DRARAVAN.Drawing.Size Size;
        public bool Visible = true;
    }

    public class TextControl : UIControl
    {
        public string Text;
        public SpriteFont Font;

        public TextControl(string text, SpriteFont font) { Text = text; Font = font; }
    }

    public class ImageControl : UIControl
    {
        public Sprite Image;

        public ImageControl(Sprite image) { Image = image; }
    }

    public class FrameButtonControl : UIControl
    {
        public string Text;
        public SpriteFont Font;
        public ScalableFrame Frame;
        public Color ButtonColor;
        public event EventHandler Pressed;

        /// <summary>The host's click on the button.</summary>
        public void Click() { Pressed?.Invoke(this, EventArgs.Empty); }
    }

    public class TrackBarControl : UIControl
    {
        int _value;
        public int MinValue, MaxValue;
        public Color FillColor;

        public int Value
        {
            get { return _value; }
            set { _value = Math.Max(MinValue, Math.Min(MaxValue, value)); }
        }
    }

    public class DropListControl<T> : UIControl
    {
        int _selectedIndex = -1;
        public List<T> Items = new List<T>();
        public ScalableFrame Frame;
        public Sprite DropArrow;
        public SpriteFont Font;
        public event EventHandler SelectedIndexChanged;

        public int SelectedIndex
        {
            get { return _selectedIndex; }
            set
            {
                if (_selectedIndex == value) return;
                _selectedIndex = value;
                SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
            }
        }
    }

    public class CheckBoxControl : UIControl
    {
        public string Text;
        public SpriteFont Font;
        public Sprite CheckedImage, UncheckedImage;
        public Color TextColor;
        public bool TextOnRight, Checked;
    }

    public class TextEditControl : UIControl
    {
        public string Text = "";
        public SpriteFont Font;
        public ScalableFrame Frame;
    }

    public class TabControl : UIControl
    {
        int _selectedIndex = -1;
        public List<TabPage> Tabs = new List<TabPage>();

        /// <summary>
        /// Selects a page, or none with -1 (the menu closes): the page that was selected loses
        /// focus, then the new one is selected.
        /// </summary>
        public int SelectedIndex
        {
            get { return _selectedIndex; }
            set
            {
                if (_selectedIndex >= 0)
                {
                    Tabs[_selectedIndex].SelectedTab = false;
                    Tabs[_selectedIndex].OnLostFocus();
                }
                _selectedIndex = value;
                if (value >= 0)
                {
                    Tabs[value].SelectedTab = true;
                    Tabs[value].OnSelected();
                }
            }
        }

        /// <summary>One frame: every page updates, selected or not.</summary>
        public void Update(DRARAVANGame game, GameTime gameTime)
        {
            foreach (TabPage page in Tabs)
                page.OnUpdate(game, gameTime);
        }

        public class TabPage : UIControl
        {
            public string Title;
            public List<UIControl> Children = new List<UIControl>();
            public bool SelectedTab { get; internal set; }

            public TabPage(string title) { Title = title; }

            public virtual void OnSelected() { }

            public virtual void OnLostFocus() { }

            protected internal virtual void OnUpdate(DRARAVANGame game, GameTime gameTime) { }
        }
    }
}

namespace DRARAVAN.Net
{
    public class NetworkGamer
    {
        public string Gamertag;

        public NetworkGamer(string gamertag) { Gamertag = gamertag; }

        public override string ToString() { return Gamertag; }
    }

    public class LocalNetworkGamer : NetworkGamer
    {
        public LocalNetworkGamer(string gamertag) : base(gamertag) { }
    }
}

namespace DRARAVAN.Audio { class Marker { } }
namespace DRARAVAN.Chat { class Marker { } }
namespace DRARAVAN.Drawing.UI.Menus { class Marker { } }
namespace DRARAVAN.Input { class Marker { } }
namespace DRARAVAN.IO { class Marker { } }
namespace DRARAVAN.Net.GamerServices { class Marker { } }
namespace DRARAVAN.Timers { class Marker { } }
