// Builds the two tabs as the game does: the stand-in game with a world, a TabControl holding the
// Info then the World tab on a 1280x720 screen, the Info tab selected and one frame run. Standard
// output is captured, so a test reads the stand-ins' lines.
using System;
using System.IO;
using System.Linq;
using DRARAVAN.CastleMinerZ;
using DRARAVAN.CastleMinerZ.Terrain;
using DRARAVAN.CastleMinerZ.UI;
using DRARAVAN.Drawing;
using DRARAVAN.Drawing.UI;
using DRARAVAN.Drawing.UI.Controls;
using Microsoft.Xna.Framework;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

class Host
{
    public CastleMinerZGame Game = new CastleMinerZGame();
    public TabControl Menu = new TabControl();
    public ModInfoTab Info;
    public ModWorldTab World;
    readonly StringWriter output = new StringWriter();

    public Host()
    {
        Console.SetOut(output);
        WorldInfo.worldSeed = 424242;
        Game.LocalPlayer.LocalPosition = new Vector3(10.6f, 20.2f, 30.9f);
        Game.GameScreen._sky.Day = 4.9f;
        Screen.Adjuster.SetScreenSize(1280, 720);
        Info = new ModInfoTab(true, new ScreenGroup());
        World = new ModWorldTab(true, new ScreenGroup());
        Menu.Tabs.Add(Info);
        Menu.Tabs.Add(World);
        Select(0);
    }

    public void Frame() { Menu.Update(Game, new GameTime()); }

    public void Select(int tab) { Menu.SelectedIndex = tab; Frame(); }

    /// <summary>The Nth control of a kind on the selected tab, in the order the tab added them.</summary>
    public T Nth<T>(int n) { return Menu.Tabs[Menu.SelectedIndex].Children.OfType<T>().ElementAt(n); }

    public void Press(int button) { Nth<FrameButtonControl>(button).Click(); Frame(); }

    /// <summary>The lines printed since the last call.</summary>
    public string[] Lines()
    {
        string[] lines = output.ToString().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
        output.GetStringBuilder().Clear();
        return lines;
    }
}
