/*
 * Builds the "World" debug tab and keeps its controls in step with the running game. The
 * constructor creates every control and connects the button and list handlers. OnSelected loads
 * the current sky time, day, difficulty and the values kept from the last visit into the controls.
 * While the tab is selected, OnUpdate copies the control values back into fields such as time,
 * DayString, error and DragonHealth, and lays the controls out again when the screen changes. The
 * button handlers read those fields when they build their network messages, so they act on the
 * values from the most recent update.
 */
using System;
using System.Collections.Generic;

using DRARAVAN.Drawing.UI;
using DRARAVAN.Drawing;
using DRARAVAN.Drawing.UI.Controls;
using DRARAVAN.CastleMinerZ;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using DRARAVAN.CastleMinerZ.Fonts;
using Microsoft.Xna.Framework.Input.Touch;
using DRARAVAN.Audio;
using DropMaster.Fonts;
using DRARAVAN.Drawing.UI.Menus;
using DRARAVAN.Net;
using DRARAVAN.Chat;
using DRARAVAN.CastleMinerZ.Inventory;
using DRARAVAN.CastleMinerZ.UI;
using DRARAVAN.Net.GamerServices;
using DRARAVAN.CastleMinerZ.Net;
using DRARAVAN.CastleMinerZ.AI;
using Microsoft.Xna.Framework.Audio;
using Financial;
using Microsoft.Xna.Framework.Media;
using System.Net.Mail;
using DRARAVAN.CastleMinerZ.Terrain;


namespace DRARAVAN.CastleMinerZ.UI
{
    public class ModWorldTab : TabControl.TabPage
    {
        bool _inGame;
        ScreenGroup _uiGroup;
        CastleMinerZGame _game;
        SpriteFont _controlsFont;

        /// <summary>
        /// Starts as an empty Rectangle, so the first OnUpdate finds it different from the real
        /// screen rectangle and does the initial layout.
        /// </summary>
        Rectangle prevScreenSize;
        FrameButtonControl _Seed = new FrameButtonControl();
        TextControl SeedLabel;

        FrameButtonControl _SummonEnemy = new FrameButtonControl();
        TrackBarControl _SummonEnemyEnumBar = new TrackBarControl();
        /// <summary>
        /// Kept between visits to the tab: OnSelected moves the bar to this value and OnUpdate
        /// reads the bar back into it.
        /// </summary>
        public EnemyTypeEnum _SummonEnemyEnum = EnemyTypeEnum.ZOMBIE_0_0;
        TextControl EnemyType;

        FrameButtonControl _explode = new FrameButtonControl();

        FrameButtonControl SummonDragonButton = new FrameButtonControl();
        TrackBarControl DragonHealthBar = new TrackBarControl();
        public DragonTypeEnum DragonType = DragonTypeEnum.FIRE;
        /// <summary>
        /// Starts at 1 to match DragonHealthBar.MinValue. It is overwritten from the bar on every
        /// update while the tab is selected.
        /// </summary>
        public int DragonHealth = 1;
        DropListControl<string> DragonTypeList = new DropListControl<string>();
        TextControl DragonHealthText;
        TextControl DragonHPLabel;
        CheckBoxControl DragonDefaultHealth = new CheckBoxControl();
        /// <summary>
        /// Copies the Default HP checkbox, which decides in SummonDragon whether the bar's health
        /// or the dragon type's own starting health is sent.
        /// </summary>
        bool DragonDefault = false;

        TrackBarControl TimeBar = new TrackBarControl();
        FrameButtonControl SetTime = new FrameButtonControl();
        TextControl TimeText;
        /// <summary>
        /// Selected time of day as a fraction of a day, in steps of 1/1000. For example, a bar
        /// value of 500 gives 0.5, which is 12:00.
        /// </summary>
        double time = 0.0;

        TextEditControl DayBox = new TextEditControl();
        FrameButtonControl SetDay = new FrameButtonControl();
        TextControl InvalidDay;
        string DayString;
        /// <summary>
        /// Set on each update when the day box does not hold a positive number, and daySet does
        /// nothing while it is true.
        /// </summary>
        bool error = false;

        DropListControl<string> DifficultyList = new DropListControl<string>();
        TextControl DifficultyLabel;

        CheckBoxControl ShowCoordinates = new CheckBoxControl();
        /// <summary>
        /// Takes the checkbox state on every update while the tab is selected and is pushed back
        /// into the checkbox by OnSelected.
        /// </summary>
        public bool _showCoordinates = false;

        /// <summary>
        /// Each control is configured and added to Children here, but its position and scale are
        /// set later by OnUpdate's layout pass.
        /// </summary>
        public ModWorldTab(bool inGame, ScreenGroup uiGroup) : base("World")
        {
            _inGame = inGame;
            _uiGroup = uiGroup;
            _game = CastleMinerZGame.Instance;
            _controlsFont = _game._medFont;

            // 
            // Seed Button
            // 
            _Seed.Size = new DRARAVAN.Drawing.Size(135, _game._medFont.LineSpacing);
            _Seed.Text = "Copy Seed";
            _Seed.Font = _game._medFont;
            _Seed.Frame = _game.ButtonFrame;
            _Seed.Pressed += _seed_button;
            _Seed.ButtonColor = ModRenderTab.MenuColor;
            Children.Add(_Seed);

            // Shows the seed at construction time, and OnUpdate refreshes it from
            // WorldInfo.worldSeed while the tab is selected.
            SeedLabel = new TextControl(WorldInfo.worldSeed.ToString(), _controlsFont);
            Children.Add(SeedLabel);

            // 
            // Explode Button
            // 
            _explode.Size = new DRARAVAN.Drawing.Size(135, _game._medFont.LineSpacing);
            _explode.Text = "Explode";
            _explode.Font = _game._medFont;
            _explode.Frame = _game.ButtonFrame;
            _explode.Pressed += _Explode;
            _explode.ButtonColor = ModRenderTab.MenuColor;
            Children.Add(_explode);

            // 
            // Summon Enemy
            // 
            _SummonEnemy.Size = new DRARAVAN.Drawing.Size(135, _game._medFont.LineSpacing);
            _SummonEnemy.Text = "Summon Enemy";
            _SummonEnemy.Font = _game._medFont;
            _SummonEnemy.Frame = _game.ButtonFrame;
            _SummonEnemy.Pressed += SummonEnemy;
            _SummonEnemy.ButtonColor = ModRenderTab.MenuColor;
            Children.Add(_SummonEnemy);

            // 
            // Summon Enemy Bar
            // 
            _SummonEnemyEnumBar.MinValue = 0;
            // OnUpdate casts the bar value straight to EnemyTypeEnum, so this range sets which
            // enum values can be chosen.
            _SummonEnemyEnumBar.MaxValue = 52;
            _SummonEnemyEnumBar.FillColor = ModRenderTab.MenuColor;
            Children.Add(_SummonEnemyEnumBar);

            // Label format is "number | name", for example "0 | ZOMBIE_0_0" for the default enum
            // value.
            EnemyType = new TextControl(((int)_SummonEnemyEnum).ToString() + " | " + _SummonEnemyEnum.ToString(), _controlsFont);
            Children.Add(EnemyType);

            // 
            // Time Bar
            // 
            TimeBar.MinValue = 1;
            // Time is measured in thousandths of a day. 1 shows as 0:01 and 999 (0.999 × 24 h =
            // 23.976 h) shows as 23:58.
            TimeBar.MaxValue = 999;
            TimeBar.FillColor = ModRenderTab.MenuColor;
            Children.Add(TimeBar);

            // This text is replaced by the current and selected times on every update while the
            // tab is selected.
            TimeText = new TextControl("null", _controlsFont);
            Children.Add(TimeText);

            // 
            // Time Set
            // 
            SetTime.Size = new DRARAVAN.Drawing.Size(135, _game._medFont.LineSpacing);
            SetTime.Text = "Set Time";
            SetTime.Font = _game._medFont;
            SetTime.Frame = _game.ButtonFrame;
            SetTime.Pressed += timeSet;
            SetTime.ButtonColor = ModRenderTab.MenuColor;
            Children.Add(SetTime);

            // 
            // Day Set
            // 
            SetDay.Size = new DRARAVAN.Drawing.Size(135, _game._medFont.LineSpacing);
            SetDay.Text = "Set Day";
            SetDay.Font = _game._medFont;
            SetDay.Frame = _game.ButtonFrame;
            SetDay.Pressed += daySet;
            SetDay.ButtonColor = ModRenderTab.MenuColor;
            Children.Add(SetDay);

            // 
            // Day Box
            // 
            DayBox.Frame = _game.ButtonFrame;
            DayBox.Font = _controlsFont;
            DayBox.Size = new DRARAVAN.Drawing.Size(200, 40);
            Children.Add(DayBox);

            // Visibility is reset to hidden on each update and turned back on only when the day
            // text fails validation.
            InvalidDay = new TextControl("Invalid", _controlsFont);
            Children.Add(InvalidDay);

            // 
            // Summon Dragon
            // 
            SummonDragonButton.Size = new DRARAVAN.Drawing.Size(135, _game._medFont.LineSpacing);
            SummonDragonButton.Text = "Summon Dragon";
            SummonDragonButton.Font = _game._medFont;
            SummonDragonButton.Frame = _game.ButtonFrame;
            SummonDragonButton.Pressed += SummonDragon;
            SummonDragonButton.ButtonColor = ModRenderTab.MenuColor;
            Children.Add(SummonDragonButton);

            // 
            // Dragon HP Bar
            // 
            DragonHealthBar.MinValue = 1;
            // The chosen health can be 1 to 2000. SummonDragon sends it only when the Default HP
            // box is unchecked.
            DragonHealthBar.MaxValue = 2000;
            DragonHealthBar.FillColor = ModRenderTab.MenuColor;
            Children.Add(DragonHealthBar);

            // 
            // Dragon Type
            // 
            DragonTypeList.Items.Add("Fire");
            DragonTypeList.Items.Add("Forest");
            DragonTypeList.Items.Add("Lizard");
            DragonTypeList.Items.Add("Ice");
            DragonTypeList.Items.Add("Skeleton");
            DragonTypeList.SelectedIndexChanged += DragonTypeList_SelectedIndexChanged;
            DragonTypeList.Frame = _game.ButtonFrame;
            DragonTypeList.DropArrow = _game._uiSprites["DropArrow"];
            DragonTypeList.Font = _controlsFont;
            Children.Add(DragonTypeList);

            DragonHealthText = new TextControl(DragonHealth.ToString() + " HP", _controlsFont);
            Children.Add(DragonHealthText);

            DragonHPLabel = new TextControl("Health: ", _controlsFont);
            Children.Add(DragonHPLabel);

            // Dragon default HP Checkbox
            DragonDefaultHealth.Font = _controlsFont;
            DragonDefaultHealth.Text = "Default HP: ";
            DragonDefaultHealth.CheckedImage = _game._uiSprites["Checked"];
            DragonDefaultHealth.UncheckedImage = _game._uiSprites["Unchecked"];
            DragonDefaultHealth.TextColor = Color.White;
            DragonDefaultHealth.TextOnRight = false;
            Children.Add(DragonDefaultHealth);

            // 
            // Difficulty List
            // 
            DifficultyList.Items.Add("Easy");
            DifficultyList.Items.Add("Hard");
            DifficultyList.Items.Add("No Enemies");
            DifficultyList.Items.Add("Hardcore");
            DifficultyList.SelectedIndexChanged += DifficultyList_SelectedIndexChanged;
            DifficultyList.Frame = _game.ButtonFrame;
            DifficultyList.DropArrow = _game._uiSprites["DropArrow"];
            DifficultyList.Font = _controlsFont;
            Children.Add(DifficultyList);

            DifficultyLabel = new TextControl("Difficulty: ", _controlsFont);
            Children.Add(DifficultyLabel);

            // 
            // Show Coordinates
            // 
            ShowCoordinates.Font = _controlsFont;
            ShowCoordinates.Text = " | Show Coordinates";
            ShowCoordinates.CheckedImage = _game._uiSprites["Checked"];
            ShowCoordinates.UncheckedImage = _game._uiSprites["Unchecked"];
            ShowCoordinates.TextColor = Color.White;
            ShowCoordinates.TextOnRight = true;
            Children.Add(ShowCoordinates);
        }
        /// <summary>
        /// Saves player stats and global settings when the tab loses focus. Any exception from
        /// saving is discarded, so base.OnLostFocus always runs.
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
        /// <summary>
        /// Loads the game's current state into the controls each time the tab is opened, so they
        /// start from live values and not from old bar positions.
        /// </summary>
        public override void OnSelected()
        {
            _SummonEnemyEnumBar.Value = (int)_SummonEnemyEnum;
            // Resets the text the seed button shows after a copy.
            _Seed.Text = "Copy Seed";
            DragonHealthBar.Value = DragonHealth;
            DragonTypeList.SelectedIndex = (int)DragonType;
            DragonDefaultHealth.Checked = DragonDefault;
            // Turns the sky's day fraction into the bar's thousandths scale. For example,
            // TimeOfDay 0.25 becomes 250.
            TimeBar.Value = (int)(CastleMinerZGame.Instance.GameScreen._sky.TimeOfDay * 1000);
            // Sets time directly as well, so it holds the current time of day even before OnUpdate
            // reads the bar.
            time = CastleMinerZGame.Instance.GameScreen._sky.TimeOfDay;
            // Shows the day as a 1-based number. For example, Day 3.4 floors to 3 and is shown as
            // "4", which daySet reverses by subtracting 1.
            DayBox.Text = (Math.Floor(CastleMinerZGame.Instance.GameScreen._sky.Day) + 1).ToString();
            DifficultyList.SelectedIndex = (int)CastleMinerZGame.Instance.Difficulty;
            ShowCoordinates.Checked = _showCoordinates;

            base.OnSelected();
        }

        /// <summary>
        /// While the tab is selected, copies control values into the fields the handlers use and
        /// re-applies the menu colour. On any tab state, redoes the layout when the screen
        /// rectangle changes.
        /// </summary>
        protected override void OnUpdate(DRARAVANGame game, GameTime gameTime)
        {
            if (SelectedTab)
            {
                // Any bar movement changes the enemy that SummonEnemy will spawn, without needing
                // a confirm step.
                _SummonEnemyEnum = (EnemyTypeEnum)_SummonEnemyEnumBar.Value;
                _SummonEnemyEnumBar.FillColor = ModRenderTab.MenuColor;
                _SummonEnemy.ButtonColor = ModRenderTab.MenuColor;
                EnemyType.Text = ((int)_SummonEnemyEnum).ToString() + " | " + _SummonEnemyEnum.ToString();

                _Seed.ButtonColor = ModRenderTab.MenuColor;
                SeedLabel.Text = WorldInfo.worldSeed.ToString();
                _explode.ButtonColor = ModRenderTab.MenuColor;

                SummonDragonButton.ButtonColor = ModRenderTab.MenuColor;
                DragonHealth = DragonHealthBar.Value;
                DragonHealthText.Text = DragonHealth.ToString() + " HP";
                DragonDefault = DragonDefaultHealth.Checked;

                DragonHealthBar.FillColor = ModRenderTab.MenuColor;

                time = TimeBar.Value / 1000f;
                // Shows the actual sky time followed by the pending selection. For example,
                // TimeOfDay 0.75 and a bar value of 250 give "18:00 | 6:00".
                TimeText.Text = TimeSpan.FromHours(CastleMinerZGame.Instance.GameScreen._sky.TimeOfDay * 24).ToString(@"h\:mm") +
                    " | " + TimeSpan.FromHours(time * 24).ToString(@"h\:mm");

                TimeBar.FillColor = ModRenderTab.MenuColor;
                SetTime.ButtonColor = ModRenderTab.MenuColor;

                DayString = DayBox.Text;
                SetDay.ButtonColor = ModRenderTab.MenuColor;
                // The flag is cleared here and then set again below if the text is still invalid,
                // so it always reflects the current box contents.
                error = false;
                InvalidDay.Visible = false;

                _showCoordinates = ShowCoordinates.Checked;

                float t;
                // Rejects text that is not a number and any value of zero or less. For example,
                // "0" and "abc" show Invalid, while "3" passes.
                if (!float.TryParse(DayString, out t) || t <= 0)
                {
                    error = true;
                    InvalidDay.Visible = true;
                }
            }

            // Layout runs only when the screen rectangle changes, not on every frame.
            if (prevScreenSize != Screen.Adjuster.ScreenRect)
            {
                // Base sizes are multiplied by the vertical scale factor. At scale 1, rows are 50
                // apart starting at y 75, the second column is at x 215, and small offsets come
                // from smallDy 10.
                int dy = (int)(50 * Screen.Adjuster.ScaleFactor.Y);
                Point p = new Point(0, (int)(75 * Screen.Adjuster.ScaleFactor.Y));
                float s = Screen.Adjuster.ScaleFactor.Y;
                int indent = (int)(215 * Screen.Adjuster.ScaleFactor.Y);
                int smallDy = (int)(10 * Screen.Adjuster.ScaleFactor.Y);

                prevScreenSize = Screen.Adjuster.ScreenRect;

                _SummonEnemy.Scale = Screen.Adjuster.ScaleFactor.Y;
                _SummonEnemy.LocalPosition = new Point(p.X, p.Y);
                // smallDy / 2 moves the bar down slightly so it sits level with the button on the
                // same row.
                _SummonEnemyEnumBar.LocalPosition = new Point(p.X + indent, p.Y + smallDy / 2);
                _SummonEnemyEnumBar.Size = new DRARAVAN.Drawing.Size((int)(185 * Screen.Adjuster.ScaleFactor.Y), dy);
                EnemyType.Scale = Screen.Adjuster.ScaleFactor.Y / 2;
                // The half-scale label goes under the bar at smallDy * 2, which is 20 at scale 1.
                EnemyType.LocalPosition = new Point(p.X + indent, p.Y + smallDy * 2);

                // Each p.Y += dy moves to the next row. At scale 1 the rows are enemy 75, dragon
                // 125, seed 175, explode 225, time 275, day 325, difficulty 375 and coordinates
                // 425.
                p.Y += dy;

                SummonDragonButton.Scale = Screen.Adjuster.ScaleFactor.Y;
                SummonDragonButton.LocalPosition = new Point(p.X, p.Y);
                DragonHealthBar.Size = new DRARAVAN.Drawing.Size((int)(185 * Screen.Adjuster.ScaleFactor.Y), dy);
                // The dragon row has four columns, all multiples of indent. At scale 1, the list
                // is at 215, the label at 430, the bar at 537 and the checkbox at 774.
                DragonHealthBar.LocalPosition = new Point((int)(p.X + indent * 2.5), p.Y + smallDy / 2);
                DragonTypeList.Scale = Screen.Adjuster.ScaleFactor.Y;
                DragonTypeList.LocalPosition = new Point(p.X + indent, p.Y);
                DragonHealthText.Scale = Screen.Adjuster.ScaleFactor.Y / 2;
                DragonHealthText.LocalPosition = new Point((int)(p.X + indent * 2.5), p.Y + smallDy * 2);
                DragonHPLabel.Scale = Screen.Adjuster.ScaleFactor.Y;
                DragonHPLabel.LocalPosition = new Point(p.X + indent * 2, p.Y);
                DragonDefaultHealth.Scale = Screen.Adjuster.ScaleFactor.Y;
                DragonDefaultHealth.LocalPosition = new Point((int)(p.X + indent * 3.6), p.Y);

                p.Y += dy;

                _Seed.Scale = Screen.Adjuster.ScaleFactor.Y;
                _Seed.LocalPosition = new Point(p.X, p.Y);
                SeedLabel.Scale = Screen.Adjuster.ScaleFactor.Y;
                SeedLabel.LocalPosition = new Point(p.X + indent, p.Y);

                p.Y += dy;

                _explode.Scale = Screen.Adjuster.ScaleFactor.Y;
                _explode.LocalPosition = new Point(p.X, p.Y);

                p.Y += dy;

                TimeText.Scale = Screen.Adjuster.ScaleFactor.Y / 2;
                TimeText.LocalPosition = new Point(p.X + indent, p.Y + smallDy * 2);
                TimeBar.Size = new DRARAVAN.Drawing.Size((int)(185 * Screen.Adjuster.ScaleFactor.Y), dy);
                TimeBar.LocalPosition = new Point(p.X + indent, p.Y + smallDy / 2);
                SetTime.Scale = s;
                SetTime.LocalPosition = new Point(p.X, p.Y);

                p.Y += dy;

                SetDay.Scale = s;
                SetDay.LocalPosition = new Point(p.X, p.Y);
                DayBox.Scale = s;
                DayBox.LocalPosition = new Point(p.X + indent, p.Y);
                InvalidDay.Scale = s / 2;
                // smallDy * 3 places the Invalid note below the day box, which is 40 units tall
                // before scaling.
                InvalidDay.LocalPosition = new Point(p.X + indent, p.Y + smallDy * 3);

                p.Y += dy;

                DifficultyLabel.Scale = s;
                DifficultyLabel.LocalPosition = new Point(p.X, p.Y);
                DifficultyList.Scale = s;
                DifficultyList.LocalPosition = new Point(p.X + indent, p.Y);

                p.Y += dy;

                ShowCoordinates.Scale = Screen.Adjuster.ScaleFactor.Y;
                ShowCoordinates.LocalPosition = new Point(p.X, p.Y);

                p.Y += dy;
            }

            base.OnUpdate(game, gameTime);
        }

        /// <summary>
        /// Copies the seed to the Windows clipboard. The button keeps showing "Copied" until
        /// OnSelected resets its text.
        /// </summary>
        public void _seed_button(object sender, EventArgs e)
        {
            System.Windows.Forms.Clipboard.SetText(WorldInfo.worldSeed.ToString());
            _Seed.Text = "Copied";
        }

        /// <summary>
        /// Replaces the whole-day part of the sky's Day and keeps the time of day. Example: Day
        /// 6.25 with input "3" gives 0.25 + 3 − 1 = 2.25, which OnSelected shows as day 3.
        /// </summary>
        public void daySet(object sender, EventArgs e)
        {
            // Relies on the error flag and DayString from the last OnUpdate, not on parsing the
            // box again here.
            if (!error)
            {
                // Sends the new value over the network and then sets it on the local sky, using
                // the same expression in both places.
                TimeOfDayMessage.Send((LocalNetworkGamer)_game.LocalPlayer.Gamer,
                        (CastleMinerZGame.Instance.GameScreen._sky.Day % 1) + float.Parse(DayString) - 1f);
                CastleMinerZGame.Instance.GameScreen._sky.Day = (CastleMinerZGame.Instance.GameScreen._sky.Day % 1) + float.Parse(DayString) - 1f;
            }
        }

        /// <summary>
        /// Sets off eight C4 detonations at the corners of a cube 5 blocks on each side. The cube
        /// starts at the player's position, truncated to whole blocks, and extends in the positive
        /// X, Y and Z directions.
        /// </summary>
        public void _Explode(object sender, EventArgs e)
        {
            IntVector3 playerPosition = (IntVector3)CastleMinerZGame.Instance.LocalPlayer.LocalPosition;
            DetonateExplosiveMessage.Send(_game.MyNetworkGamer, new IntVector3(playerPosition.X, playerPosition.Y, playerPosition.Z), true,
            ExplosiveTypes.C4);
            DetonateExplosiveMessage.Send(_game.MyNetworkGamer, new IntVector3(playerPosition.X + 5, playerPosition.Y, playerPosition.Z), true,
            ExplosiveTypes.C4);
            DetonateExplosiveMessage.Send(_game.MyNetworkGamer, new IntVector3(playerPosition.X, playerPosition.Y + 5, playerPosition.Z), true,
            ExplosiveTypes.C4);
            DetonateExplosiveMessage.Send(_game.MyNetworkGamer, new IntVector3(playerPosition.X, playerPosition.Y, playerPosition.Z + 5), true,
            ExplosiveTypes.C4);
            DetonateExplosiveMessage.Send(_game.MyNetworkGamer, new IntVector3(playerPosition.X + 5, playerPosition.Y + 5, playerPosition.Z), true,
            ExplosiveTypes.C4);
            DetonateExplosiveMessage.Send(_game.MyNetworkGamer, new IntVector3(playerPosition.X, playerPosition.Y + 5, playerPosition.Z + 5), true,
            ExplosiveTypes.C4);
            DetonateExplosiveMessage.Send(_game.MyNetworkGamer, new IntVector3(playerPosition.X + 5, playerPosition.Y, playerPosition.Z + 5), true,
            ExplosiveTypes.C4);
            DetonateExplosiveMessage.Send(_game.MyNetworkGamer, new IntVector3(playerPosition.X + 5, playerPosition.Y + 5, playerPosition.Z + 5), true,
            ExplosiveTypes.C4);
        }

        /// <summary>
        /// Spawns the enemy type chosen on the bar at the local player's position, which is also
        /// passed as the second position. All other arguments are zero or null.
        /// </summary>
        public void SummonEnemy(object sender, EventArgs e)
        {
            SpawnEnemyMessage.Send(_game.MyNetworkGamer, CastleMinerZGame.Instance.LocalPlayer.LocalPosition, _SummonEnemyEnum, 0f, 0, 0,
            CastleMinerZGame.Instance.LocalPlayer.LocalPosition, 0, null);
        }

        /// <summary>
        /// Keeps the whole-day part of Day and replaces the fraction with the selected time. For
        /// example, Day 4.9 with time 0.25 becomes 4.25.
        /// </summary>
        public void timeSet(object sender, EventArgs e)
        {
            // Sends the new value over the network and then sets it on the local sky, so both use
            // the same computed day value.
            TimeOfDayMessage.Send((LocalNetworkGamer)_game.LocalPlayer.Gamer,
                    (float)Math.Floor(CastleMinerZGame.Instance.GameScreen._sky.Day) + (float)time);
            CastleMinerZGame.Instance.GameScreen._sky.Day = (float)Math.Floor(CastleMinerZGame.Instance.GameScreen._sky.Day) + (float)time;
        }

        /// <summary>
        /// Sends the dragon type chosen in the list. The health is the type's StartingHealth when
        /// Default HP is checked, and the bar's 1 to 2000 value otherwise.
        /// </summary>
        public void SummonDragon(object sender, EventArgs e)
        {
            if (DragonDefault)
            {
                SpawnDragonMessage.Send((LocalNetworkGamer)_game.LocalPlayer.Gamer, 0, DragonType, false,
                    DRARAVAN.CastleMinerZ.AI.DragonType.GetDragonType(DragonType).StartingHealth);
            }
            else
            {
                SpawnDragonMessage.Send((LocalNetworkGamer)_game.LocalPlayer.Gamer, 0, DragonType, false,
                    DragonHealth);
            }
        }
        /// <summary>
        /// Casts the list index to DragonTypeEnum, which depends on the order of the items added in
        /// the constructor.
        /// </summary>
        public void DragonTypeList_SelectedIndexChanged(object sender, EventArgs e)
        {
            DragonType = (DragonTypeEnum)DragonTypeList.SelectedIndex;
        }
        /// <summary>
        /// Changes the game's difficulty as soon as a new entry is picked, with no separate confirm
        /// button.
        /// </summary>
        public void DifficultyList_SelectedIndexChanged(object sender, EventArgs e)
        {
            CastleMinerZGame.Instance.Difficulty = (GameDifficultyTypes)DifficultyList.SelectedIndex;
        }
    }
}
