using System.Linq;
using System.Windows.Forms;
using DRARAVAN.CastleMinerZ;
using DRARAVAN.CastleMinerZ.AI;
using DRARAVAN.Drawing.UI.Controls;
using Xunit;

// Buttons: 0 Copy Seed, 1 Explode, 2 Summon Enemy, 3 Set Time, 4 Set Day, 5 Summon Dragon.
// Bars: 0 enemy, 1 time, 2 dragon health. Lists: 0 dragon, 1 difficulty. Check boxes: 0 Default HP,
// 1 Show Coordinates.
public class WorldTabTests
{
    /// <summary>
    /// Discards what setup and the switch printed, including the save lines from the Info tab
    /// losing focus.
    /// </summary>
    static Host OnWorldTab()
    {
        Host host = new Host();
        host.Select(1);
        host.Lines();
        return host;
    }

    [Fact]
    public void CopySeedCopiesAndReadsCopiedUntilSelectedAgain()
    {
        Host host = OnWorldTab();
        host.Press(0);
        Assert.Equal("424242", Clipboard.GetText());
        Assert.Equal("424242", host.Nth<TextControl>(0).Text);
        Assert.Equal("Copied", host.Nth<FrameButtonControl>(0).Text);
        host.Select(0);
        host.Select(1);
        Assert.Equal("Copy Seed", host.Nth<FrameButtonControl>(0).Text);
    }

    [Fact]
    public void SummonEnemySendsTheBarsTypeAtThePlayer()
    {
        Host host = OnWorldTab();
        host.Nth<TrackBarControl>(0).Value = 7;
        host.Frame();
        Assert.Equal("7 | 7", host.Nth<TextControl>(1).Text);
        host.Press(2);
        // The player's position appears twice, and the last value prints as empty, which leaves
        // the trailing space.
        Assert.Equal(new[] { "SpawnEnemyMessage Player (10.6, 20.2, 30.9) 7 0 0 0 (10.6, 20.2, 30.9) 0 " }, host.Lines());
    }

    [Fact]
    public void SummonDragonSendsThePickedTypeWithTheBarsOrItsOwnHealth()
    {
        Host host = OnWorldTab();
        host.Nth<DropListControl<string>>(0).SelectedIndex = 3;
        host.Nth<TrackBarControl>(2).Value = 1500;
        host.Frame();
        host.Press(5);
        host.Nth<CheckBoxControl>(0).Checked = true;
        host.Frame();
        // Index 3 in DragonTypeEnum order is ICE. With Default HP checked, the second message uses
        // its starting health, 600, instead of the bar's 1500.
        host.Press(5);
        Assert.Equal(new[] { "SpawnDragonMessage Player 0 ICE False 1500", "SpawnDragonMessage Player 0 ICE False 600" }, host.Lines());
        Assert.Equal("1500 HP", host.Nth<TextControl>(4).Text);
    }

    [Fact]
    public void ExplodeDetonatesC4AtTheCornersOfTheCube()
    {
        Host host = OnWorldTab();
        host.Press(1);
        // Position (10.6, 20.2, 30.9) truncates to (10, 20, 30), and the corners add 5 along each
        // axis.
        Assert.Equal(new[] { "(10, 20, 30)", "(15, 20, 30)", "(10, 25, 30)", "(10, 20, 35)", "(15, 25, 30)", "(10, 25, 35)", "(15, 20, 35)", "(15, 25, 35)" }
            .Select(corner => "DetonateExplosiveMessage Player " + corner + " True C4"), host.Lines());
    }

    [Fact]
    public void SetTimeKeepsTheDayAndSetsTheBarsTime()
    {
        Host host = OnWorldTab();
        host.Nth<TrackBarControl>(1).Value = 250;
        host.Frame();
        // Day 4.9 is 0.9 of a day, 21.6 hours or 21:36. Bar value 250 reads as 6:00, and Set Time
        // keeps day 4, giving 4.25.
        Assert.Equal("21:36 | 6:00", host.Nth<TextControl>(2).Text);
        host.Press(3);
        Assert.Equal(new[] { "TimeOfDayMessage Player 4.25" }, host.Lines());
        Assert.Equal(4.25f, host.Game.GameScreen._sky.Day);
    }

    [Fact]
    public void SetDayKeepsTheTimeAndRefusesAnythingButAPositiveNumber()
    {
        Host host = OnWorldTab();
        host.Game.GameScreen._sky.Day = 6.25f;
        TextControl invalid = host.Nth<TextControl>(3);
        foreach (string text in new[] { "0", "abc" })
        {
            host.Nth<TextEditControl>(0).Text = text;
            host.Frame();
            host.Press(4);
            Assert.True(invalid.Visible);
        }
        Assert.Empty(host.Lines());
        Assert.Equal(6.25f, host.Game.GameScreen._sky.Day);

        host.Nth<TextEditControl>(0).Text = "3";
        host.Frame();
        host.Press(4);
        Assert.False(invalid.Visible);
        // The typed day counts from 1: "3" keeps the time .25 and sets the whole part to 2, giving
        // 2.25.
        Assert.Equal(new[] { "TimeOfDayMessage Player 2.25" }, host.Lines());
        Assert.Equal(2.25f, host.Game.GameScreen._sky.Day);
    }

    [Fact]
    public void PickingADifficultySetsItAtOnce()
    {
        Host host = OnWorldTab();
        host.Nth<DropListControl<string>>(1).SelectedIndex = 2;
        // No frame is run, so the difficulty follows the list's change itself.
        Assert.Equal(GameDifficultyTypes.NOENEMIES, host.Game.Difficulty);
    }

    [Fact]
    public void ShowCoordinatesIsKeptBetweenVisits()
    {
        Host host = OnWorldTab();
        host.Nth<CheckBoxControl>(1).Checked = true;
        host.Frame();
        Assert.True(host.World._showCoordinates);
        host.Select(0);
        Assert.True(host.World._showCoordinates);
        // The field is changed while the tab is away, so on return the check box shows the field,
        // not its own last state.
        host.World._showCoordinates = false;
        host.Select(1);
        Assert.False(host.Nth<CheckBoxControl>(1).Checked);
    }

    [Fact]
    public void SelectingLoadsTheLiveValuesAndThoseKeptFromTheLastVisit()
    {
        Host host = OnWorldTab();
        host.Nth<TrackBarControl>(0).Value = 5;
        host.Nth<DropListControl<string>>(0).SelectedIndex = 2;
        host.Frame();
        host.Select(0);
        Assert.Equal(5, (int)host.World._SummonEnemyEnum);
        Assert.Equal(DragonTypeEnum.LIZARD, host.World.DragonType);
        host.World._SummonEnemyEnum = (EnemyTypeEnum)9;
        host.World.DragonHealth = 1200;
        host.Game.GameScreen._sky.Day = 3.75f;
        host.Game.Difficulty = GameDifficultyTypes.HARDCORE;
        host.Select(1);
        // Day 3.75 loads as bar 750 and text "4". The enemy bar and dragon health come from the
        // fields just set, while the dragon list keeps index 2, stored on leaving.
        Assert.Equal(750, host.Nth<TrackBarControl>(1).Value);
        Assert.Equal("4", host.Nth<TextEditControl>(0).Text);
        Assert.Equal(3, host.Nth<DropListControl<string>>(1).SelectedIndex);
        Assert.Equal(9, host.Nth<TrackBarControl>(0).Value);
        Assert.Equal(1200, host.Nth<TrackBarControl>(2).Value);
        Assert.Equal(2, host.Nth<DropListControl<string>>(0).SelectedIndex);
    }
}
