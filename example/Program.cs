/*
 * The start: plays the game's part for the mod menu's two tabs on the stand-ins in stubs/. It
 * makes a world, puts the Info and World tabs in a TabControl, and then runs one frame after each
 * command read from standard input (see README.md). At the end of input the menu closes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DRARAVAN.CastleMinerZ;
using DRARAVAN.CastleMinerZ.Terrain;
using DRARAVAN.CastleMinerZ.UI;
using DRARAVAN.Drawing;
using DRARAVAN.Drawing.UI;
using DRARAVAN.Drawing.UI.Controls;
using Microsoft.Xna.Framework;

static class Program
{
    static void Main()
    {
        CastleMinerZGame game = new CastleMinerZGame();
        WorldInfo.worldSeed = 1234567;
        game.LocalPlayer.LocalPosition = new Vector3(12.7f, 64.2f, -3.5f);
        // Fraction .25 is the time of day and 2 the day count, so TimeOfDay gives 0.25.
        game.GameScreen._sky.Day = 2.25f;
        ScreenGroup uiGroup = new ScreenGroup();
        TabControl menu = new TabControl();
        menu.Tabs.Add(new ModInfoTab(true, uiGroup));
        ModWorldTab world = new ModWorldTab(true, uiGroup);
        menu.Tabs.Add(world);
        // Set before the first selection and frame, so the tabs start at ScaleFactor (1, 1).
        Screen.Adjuster.SetScreenSize(1280, 720);
        menu.SelectedIndex = 0;
        menu.Update(game, new GameTime());

        string line;
        while ((line = Console.ReadLine()) != null)
        {
            // At most three parts, so the last keeps its spaces: "type 0 two words" gives "type",
            // "0", "two words". A blank line yields one empty word, falls to default and is
            // reported.
            string[] words = line.Trim().Split(new[] { ' ' }, 3);
            // Taken before the command runs. SelectedIndex is never -1 in this loop, since it
            // starts at 0 and "tab" refuses indexes outside Tabs.
            TabControl.TabPage page = menu.Tabs[menu.SelectedIndex];
            try
            {
                switch (words[0])
                {
                    case "screen": Screen.Adjuster.SetScreenSize(int.Parse(words[1]), int.Parse(words[2])); break;
                    case "tab":
                        int tab = int.Parse(words[1]);
                        // Refused here because SelectedIndex would take focus from the open tab
                        // before indexing Tabs out of range.
                        if (tab < 0 || tab >= menu.Tabs.Count) throw new FormatException();
                        menu.SelectedIndex = tab;
                        break;
                    case "press": Nth<FrameButtonControl>(page, words[1]).Click(); break;
                    // The bar clamps the number into MinValue..MaxValue, so an out-of-range value
                    // is taken without an error.
                    case "bar": Nth<TrackBarControl>(page, words[1]).Value = int.Parse(words[2]); break;
                    case "pick":
                        DropListControl<string> list = Nth<DropListControl<string>>(page, words[1]);
                        int entry = int.Parse(words[2]);
                        // The list's setter has no range check and raises SelectedIndexChanged, so
                        // a bad entry is refused before it is set.
                        if (entry < 0 || entry >= list.Items.Count) throw new FormatException();
                        list.SelectedIndex = entry;
                        break;
                    case "check":
                        Nth<CheckBoxControl>(page, words[1]).Checked = words[2] == "on" ? true : words[2] == "off" ? false : throw new FormatException();
                        break;
                    case "type": Nth<TextEditControl>(page, words[1]).Text = words.Length > 2 ? words[2] : ""; break;
                    case "show": Show(page, world, game); break;
                    default: throw new FormatException();
                }
            }
            catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentOutOfRangeException || e is OverflowException)
            {
                // Only parse, index, range and overflow errors land here. Any other exception ends
                // the program.
                Console.WriteLine("Cannot read: " + line);
            }
            menu.Update(game, new GameTime());
        }
        // -1 takes focus from the open tab as leaving it would, which the tests show saves stats
        // and settings.
        menu.SelectedIndex = -1;
    }

    /// <summary>The Nth control of a kind, counting from 0 in the order the tab added them.</summary>
    static T Nth<T>(TabControl.TabPage page, string n)
    {
        // A non-number, or a count past the last control of the kind, throws, and Main reports the
        // line.
        return page.Children.OfType<T>().ElementAt(int.Parse(n));
    }

    /// <summary>Prints the tab as a text screen, a line per control, then the HUD's coordinates.</summary>
    static void Show(TabControl.TabPage page, ModWorldTab world, CastleMinerZGame game)
    {
        Dictionary<Type, int> counts = new Dictionary<Type, int>();
        foreach (UIControl control in page.Children)
        {
            Type type = control.GetType();
            // Numbered per exact runtime type in page order from 0: the first TextControl prints
            // 0, the next 1.
            counts[type] = counts.TryGetValue(type, out int index) ? index + 1 : 0;
            // The first pattern that fits gives the value. Newlines are flattened to keep one line
            // per control, and kinds not listed print nothing.
            string value =
                control is TextControl text ? text.Text.Replace("\n", " ") :
                control is FrameButtonControl button ? button.Text :
                control is TrackBarControl bar ? bar.Value.ToString() :
                control is DropListControl<string> list ? (list.SelectedIndex < 0 ? "none" : list.Items[list.SelectedIndex]) :
                control is CheckBoxControl box ? box.Text + (box.Checked ? " on" : " off") :
                control is TextEditControl edit ? edit.Text :
                control is ImageControl image ? "picture " + image.Image.Texture.Width + "x" + image.Image.Texture.Height : "";
            // Generic type names end in a backtick and arity, so DropListControl`1 prints as
            // DropListControl.
            Console.WriteLine(type.Name.Split('`')[0] + " " + counts[type] + ": " + value + (control.Visible ? "" : " (hidden)") +
                " at (" + control.LocalPosition.X + ", " + control.LocalPosition.Y + ") scale " + control.Scale +
                " size " + control.Size.Width + "x" + control.Size.Height);
        }
        // Read from the World tab whichever tab is listed.
        if (world._showCoordinates)
            Console.WriteLine("Coordinates: " + game.LocalPlayer.LocalPosition);
    }
}
