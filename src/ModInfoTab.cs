/*
 * Builds a settings tab that shows a title, the game's version number, a feature description, and
 * two creator entries. Each creator entry has a picture, a name label and buttons that open
 * video-channel or website links through the game screen. The constructor creates every control
 * once and adds it to Children, but leaves positions and scales unset. OnUpdate lays everything
 * out again whenever the adjusted screen rectangle changes. Losing focus saves player stats and
 * global settings before the base focus handling runs.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using DRARAVAN;
using DRARAVAN.CastleMinerZ;
using DRARAVAN.CastleMinerZ.Inventory;
using DRARAVAN.CastleMinerZ.Net;
using DRARAVAN.CastleMinerZ.Terrain;
using DRARAVAN.CastleMinerZ.Xbox;
using DRARAVAN.Drawing;
using DRARAVAN.Drawing.UI;
using DRARAVAN.Drawing.UI.Controls;
using DRARAVAN.Input;
using DRARAVAN.IO;
using DRARAVAN.Net.GamerServices;
using DRARAVAN.Timers;

namespace DRARAVAN.CastleMinerZ.UI
{
    public class ModInfoTab : TabControl.TabPage
    {
        private bool _inGame = false;

        private ScreenGroup _uiGroup;

        private CastleMinerZGame _game;


        private SpriteFont _controlsFont = null;

        /// <summary>
        /// Holds the screen rectangle the layout was last computed for, so OnUpdate repositions
        /// controls only after a resize rather than every frame. It starts as a default Rectangle,
        /// so the first update whose screen rect differs from it performs the initial layout.
        /// </summary>
        Rectangle prevScreenSize = new Rectangle();

        private TextControl nameLabel;
        private TextControl versionLabel;
        private TextControl descriptionLabel;
        private TextControl creatorsLabel;
        private ImageControl solranixPic;
        private FrameButtonControl solranixYT = new FrameButtonControl();
        private FrameButtonControl solranixWebsite = new FrameButtonControl();
        private TextControl solranixLabel;
        private ImageControl evvotecPic;
        private TextControl evvotecLabel;
        private FrameButtonControl evvotecYT = new FrameButtonControl();

        public ModInfoTab(bool inGame, ScreenGroup uiGroup)
            : base("Info")
        {
            _inGame = inGame;
            _uiGroup = uiGroup;

            _game = CastleMinerZGame.Instance;
            // Every label and button shares this medium font, and its LineSpacing also sets the
            // height of the three buttons.
            _controlsFont = _game._medFont;

            nameLabel = new TextControl("Modder's Client", _controlsFont);
            Children.Add(nameLabel);

            versionLabel = new TextControl("v" + CastleMinerZGame.versionNum, _controlsFont);
            Children.Add(versionLabel);

            descriptionLabel = new TextControl("Modder's Client is a visual mod menu designed to allow users to edit the functionality and experience of their gameplay by altering the game around them.\n" +
                "Some features of the mod include:\n" +
                "     -Extensive Bug & Crash Fixes\n" +
                "     -WorldEdit Functionalities\n" +
                "     -Altering Gameplay Values\n\n" +
                "The host of any online game, whether or not they have the mod installed, can enable you to use the mod's features by using the command \"/allowcheats [name]\"\n" +
                "Notice: Any attempted or succesful malicious use of this mod will result in a global ban from both the Discord servers, and all subsequent mods.", _controlsFont);
                Children.Add(descriptionLabel);

            creatorsLabel = new TextControl("Created by:", _controlsFont);
            Children.Add(creatorsLabel);

            // The texture is loaded through the content manager with a 100 by 100 source region.
            // The size it is drawn at is set later in OnUpdate.
            solranixPic = new ImageControl(new DRARAVAN.Drawing.Sprite(_game.Content.Load<Texture2D>("UI\\Logos\\Solranix"), new Rectangle(0, 0, 100, 100)));
            Children.Add(solranixPic);

            solranixLabel = new TextControl("Solranix#8377", _controlsFont);
            Children.Add(solranixLabel);

            // The button's Size stays fixed at 130 wide by one font line high. OnUpdate changes
            // only its Scale and position.
            solranixYT.Size = new DRARAVAN.Drawing.Size(130, _controlsFont.LineSpacing);
            solranixYT.Text = "YouTube";
            solranixYT.Font = _controlsFont;
            solranixYT.Frame = _game.ButtonFrame;
            // Pressing the button runs a handler that asks the game screen to open a link.
            solranixYT.Pressed += new EventHandler(_solranixYouTube_Pressed);
            solranixYT.ButtonColor = new Color(255, 0, 0);
            Children.Add(solranixYT);

            solranixWebsite.Size = new DRARAVAN.Drawing.Size(130, _controlsFont.LineSpacing);
            solranixWebsite.Text = "Website";
            solranixWebsite.Font = _controlsFont;
            solranixWebsite.Frame = _game.ButtonFrame;
            solranixWebsite.Pressed += new EventHandler(_solranixWebsite_Pressed);
            solranixWebsite.ButtonColor = new Color(255, 0, 0);
            Children.Add(solranixWebsite);


            evvotecPic = new ImageControl(new DRARAVAN.Drawing.Sprite(_game.Content.Load<Texture2D>("UI\\Logos\\Evvotec"), new Rectangle(0, 0, 100, 100)));
            Children.Add(evvotecPic);

            evvotecLabel = new TextControl("Evvotec#0001", _controlsFont);
            Children.Add(evvotecLabel);

            evvotecYT.Size = new DRARAVAN.Drawing.Size(130, _controlsFont.LineSpacing);
            evvotecYT.Text = "YouTube";
            evvotecYT.Font = _controlsFont;
            evvotecYT.Frame = _game.ButtonFrame;
            evvotecYT.Pressed += new EventHandler(_evvotecYouTube_Pressed);
            evvotecYT.ButtonColor = new Color(255, 0, 0);
            Children.Add(evvotecYT);
        }

        /// <summary>
        /// Saving runs when the tab loses focus, so values changed while the menu was open are
        /// written out on leaving. The catch means base.OnLostFocus still runs if either save
        /// throws.
        /// </summary>
        public override void OnLostFocus()
        {
            try
            {
                _game.SavePlayerStats(_game.PlayerStats);
                CastleMinerZGame.GlobalSettings.Save();
            }
            catch { }
            base.OnLostFocus();
        }

        public override void OnSelected()
        {
            base.OnSelected();
        }

        protected override void OnUpdate(DRARAVANGame game, GameTime gameTime)
        {
            // The layout block runs only when the screen rect differs from the one last laid out.
            if (prevScreenSize != Screen.Adjuster.ScreenRect)
            {
                // Every measurement uses only the vertical scale factor, so horizontal offsets
                // follow screen height, not width.
                float scale = Screen.Adjuster.ScaleFactor.Y;

                int pad = (int)(50 * Screen.Adjuster.ScaleFactor.Y);

                Point pos = new Point(0, (int)(75 * Screen.Adjuster.ScaleFactor.Y));
                int indent = (int)(215 * Screen.Adjuster.ScaleFactor.Y);
                int smallPad = (int)(10 * Screen.Adjuster.ScaleFactor.Y);
                prevScreenSize = Screen.Adjuster.ScreenRect;

                nameLabel.Scale = scale * 1.5f;
                nameLabel.LocalPosition = new Point(pos.X, pos.Y);

                // At scale 1 the version label sits at x 215 and y 103, because 75 + 10 * 2.8 =
                // 103, which sets it beside the larger title.
                versionLabel.Scale = scale/2;
                versionLabel.LocalPosition = new Point(pos.X + indent, (int)(pos.Y + (smallPad*2.8)));

                pos.Y+=pad;

                descriptionLabel.Scale = scale / 1.5f;
                descriptionLabel.LocalPosition = new Point(pos.X, pos.Y);

                // The description spans several lines, so it gets five pads. At scale 1, the
                // description sits at y 125 and the "Created by" label at y 375.
                pos.Y += (pad * 5);

                creatorsLabel.Scale = scale;
                creatorsLabel.LocalPosition = new Point(pos.X, pos.Y);

                pos.Y += pad;

                // At scale 1 the pictures are drawn 70 by 70 at y 425. The second creator's column
                // starts indent (215) to the right.
                solranixPic.Size = new DRARAVAN.Drawing.Size((int)(70 * scale), (int)(70 * scale));
                solranixPic.LocalPosition = new Point(pos.X, pos.Y);

                evvotecPic.Size = new DRARAVAN.Drawing.Size((int)(70 * scale), (int)(70 * scale));
                evvotecPic.LocalPosition = new Point(pos.X + indent, pos.Y);

                solranixLabel.Scale = scale / 1.5f;
                // The offset of pad * 1.6 (80 at scale 1) places each name label to the right of
                // its 70-pixel picture.
                solranixLabel.LocalPosition = new Point((int)(pos.X + (pad * 1.6)), pos.Y);

                evvotecLabel.Scale = scale/1.5f;
                evvotecLabel.LocalPosition = new Point((int)(pos.X + indent + (pad* 1.6)), pos.Y);

                pos.Y += pad;

                solranixYT.Scale = scale/1.5f;
                // Here pos.Y is 475 at scale 1. Subtracting smallPad * 2.5 (25) gives y 450,
                // so the button sits inside the picture row, below the name label.
                solranixYT.LocalPosition = new Point((int)(pos.X + (pad * 1.6)), (int)(pos.Y - (smallPad * 2.5)));

                evvotecYT.Scale = scale / 1.5f;
                evvotecYT.LocalPosition = new Point((int)(pos.X + indent + (pad * 1.6)), (int)(pos.Y - (smallPad * 2.5)));

                pos.Y += pad;

                solranixWebsite.Scale = scale / 1.5f;
                // At this point pos.Y is 525. Subtracting smallPad * 5 (50) gives y 475, which
                // places this button directly below the first creator's video button. The second
                // creator has no website button.
                solranixWebsite.LocalPosition = new Point((int)(pos.X + (pad * 1.6)), pos.Y - (smallPad*5));
            }

            // The base update runs every frame, whether or not the layout changed.
            base.OnUpdate(game, gameTime);
        }
        private void _solranixYouTube_Pressed(object sender, EventArgs e)
        {
            _game.GameScreen.linkOpened("youtube.com/channel/UC00000000000000000000001", false);
        }

        private void _solranixWebsite_Pressed(object sender, EventArgs e)
        {
            _game.GameScreen.linkOpened("creator-site.example", false);
        }

        private void _evvotecYouTube_Pressed(object sender, EventArgs e)
        {
            _game.GameScreen.linkOpened("youtube.com/channel/UC00000000000000000000002", false);
        }
    }
}
