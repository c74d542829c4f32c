/*
 * Checks the Info tab through Host: its layout at 1280x720 and again after the screen doubles, the
 * link each of its first three buttons opens, and the save lines printed when either tab loses
 * focus. Each test builds its own Host and calls Lines first wherever the setup's output would
 * otherwise be compared.
 */
using System.Linq;
using DRARAVAN.Drawing.UI;
using DRARAVAN.Drawing.UI.Controls;
using Xunit;

public class InfoTabTests
{
    [Fact]
    public void LaysOutForTheScreenAndAgainWhenItsSizeChanges()
    {
        Host host = new Host();
        TextControl version = host.Nth<TextControl>(1);
        ImageControl picture = host.Nth<ImageControl>(1);
        Assert.Equal("v1.0", version.Text);
        Assert.Equal(new[] { 215, 103 }, new[] { version.LocalPosition.X, version.LocalPosition.Y });
        Assert.Equal(new[] { 215, 425, 70 }, new[] { picture.LocalPosition.X, picture.LocalPosition.Y, picture.Size.Width });
        Assert.Equal(100, picture.Image.Texture.Width);

        // Twice the base size gives ScaleFactor (2, 2), and after one frame every checked number
        // doubles: 215 to 430, 103 to 206, 425 to 850, width 70 to 140.
        Screen.Adjuster.SetScreenSize(2560, 1440);
        host.Frame();
        Assert.Equal(new[] { 430, 206 }, new[] { version.LocalPosition.X, version.LocalPosition.Y });
        Assert.Equal(new[] { 430, 850, 140 }, new[] { picture.LocalPosition.X, picture.LocalPosition.Y, picture.Size.Width });
    }

    [Fact]
    public void ButtonsOpenTheCreatorsLinks()
    {
        Host host = new Host();
        host.Lines();
        for (int button = 0; button < 3; button++)
            host.Press(button);
        Assert.Equal(new[]
        {
            "linkOpened youtube.com/channel/UC00000000000000000000001 False",
            "linkOpened creator-site.example False",
            "linkOpened youtube.com/channel/UC00000000000000000000002 False",
        }, host.Lines());
    }

    [Fact]
    public void LeavingEitherTabSavesStatsAndSettings()
    {
        Host host = new Host();
        host.Lines();
        host.Select(1);
        Assert.Equal(new[] { "SavePlayerStats", "GlobalSettings.Save" }, host.Lines());
        host.Select(0);
        Assert.Equal(new[] { "SavePlayerStats", "GlobalSettings.Save" }, host.Lines());
    }
}
