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

        Screen.Adjuster.SetScreenSize(2560, 1440);
        host.Frame();
        Assert.Equal(new[] { 430, 206 }, new[] { version.LocalPosition.X, version.LocalPosition.Y });
        Assert.Equal(new[] { 430, 850, 140 }, new[] { picture.LocalPosition.X, picture.LocalPosition.Y, picture.Size.Width });
    }
}
