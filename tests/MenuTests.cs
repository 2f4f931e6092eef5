/*
 * Each test drives the menu through a fresh ScriptDriver, pressing keys and then reading back what
 * the host recorded: the captions drawn, the notifications posted, and whether controls were
 * disabled this frame. The selected row is the one caption drawn in white. OpenAtRow opens the
 * menu with F6, which selects row 1, so row numbers here count from the top entry.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GTA;
using Xunit;

// The script keeps its state in static fields, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class MenuTests
{
    /// <summary>
    /// Captions of every text the host recorded as drawn. It is empty once the menu is closed.
    /// </summary>
    static string[] Drawn() => Host.DrawnTexts.Select(t => t.Caption).ToArray();

    /// <summary>The caption of the selected (white) menu row.</summary>
    static string Selected() => Host.DrawnTexts.Single(t => t.Color.ToArgb() == Color.White.ToArgb()).Caption;

    /// <summary>
    /// Presses Down row minus one times after F6, so OpenAtRow(10) makes nine presses. The tests
    /// rely on each press made with the default Press call being accepted.
    /// </summary>
    static ScriptDriver OpenAtRow(int row)
    {
        ScriptDriver driver = new ScriptDriver();
        driver.Press(Keys.F6);
        for (int i = 1; i < row; i++)
            driver.Press(Keys.Down);
        return driver;
    }

    [Fact]
    public void F6OpensAndClosesTheMenu()
    {
        ScriptDriver driver = new ScriptDriver();
        // Zeroed first so the later check proves that opening the menu raises it to 5.
        Game.MaxWantedLevel = 0;
        driver.Press(Keys.F6);
        Assert.Contains("ZOMBIE OUTBREAK SIMULATOR", Drawn());
        Assert.Equal("START APOCALYPSE", Selected());
        Assert.Equal(5, Game.MaxWantedLevel);
        Assert.True(Host.ControlsDisabledThisFrame);
        driver.Press(Keys.F6);
        Assert.Empty(Drawn());
        Assert.False(Host.ControlsDisabledThisFrame);
    }

    [Fact]
    public void SelectionStaysWithinRowsOneToElevenAndBackCloses()
    {
        // Eleven Downs are pressed but only ten rows lie below row 1, so the last press must stop
        // at row 11 rather than wrap. Twelve Ups likewise stop at row 1.
        ScriptDriver driver = OpenAtRow(12);
        Assert.Equal("SPECIAL ZOMBIES: NO", Selected());
        for (int i = 0; i < 12; i++)
            driver.Press(Keys.Up);
        Assert.Equal("START APOCALYPSE", Selected());
        driver.Press(Keys.Back);
        Assert.Empty(Drawn());
    }

    [Fact]
    public void KeysWithin200MillisecondsAreIgnored()
    {
        ScriptDriver driver = OpenAtRow(10);
        // The first Return is accepted and turns RANDOM into SMALL. The second Return and the Down
        // come 0 ms later and are dropped, which is why row 10 still reads SMALL. After a 200 ms
        // wait a Return is taken again.
        driver.Press(Keys.Return, 0);
        driver.Press(Keys.Return, 0);
        driver.Press(Keys.Down, 0);
        Assert.Equal("INFECTION ZONE SIZE: SMALL", Selected());
        driver.Wait(200);
        driver.Press(Keys.Return);
        Assert.Equal("INFECTION ZONE SIZE: MEDIUM", Selected());
    }

    [Fact]
    public void ReturnOnRowThreeCyclesTheScenario()
    {
        ScriptDriver driver = OpenAtRow(3);
        foreach (string scenario in new[] { "MILITARY", "SWAT", "OUTPOST", "NONE" })
        {
            driver.Press(Keys.Return);
            Assert.Equal("SELECT SCENARIO: " + scenario, Selected());
        }
        // Each of the four presses posts the same notice.
        Assert.Equal(4, Host.Notifications.Count(n => n == "The selected scenario will start when you start the apocalypse mode"));
    }

    [Fact]
    public void SettingsRowsChangeTheirValueWithANotice()
    {
        var rows = new[]
        {
            (row: 5, label: "ZOMBIE TYPE: RUNNER", notice: "Runner is too fast and have a lot of health"),
            (row: 6, label: "GAME MODE: REALISTIC", notice: "In the realistic game mode you can kill all the zombies thus completing this apocalypse"),
            (row: 7, label: "OTHER SCENARIOS: NONE", notice: "When other scenarios disabled, police and army will dont spawn"),
            (row: 8, label: "INFECTED ZONES: YES", notice: "When infected zones turned on zombies will can spawn only in zones where did infection"),
            (row: 9, label: "REALISTIC TRAFFIC: YES", notice: "Realistic traffic works only with infection zones, default traffic will turn off when you inside infection zone"),
            (row: 10, label: "INFECTION ZONE SIZE: SMALL", notice: "Start infection zone size changed to small"),
            (row: 11, label: "SPECIAL ZOMBIES: YES", notice: "Special zombies have a lot of health and unique abilities"),
        };
        ScriptDriver driver = OpenAtRow(5);
        foreach (var row in rows)
        {
            driver.Press(Keys.Return);
            Assert.Equal(row.label, Selected());
            Assert.Equal(row.notice, Host.Notifications.Last());
            driver.Press(Keys.Down);
        }
        // Down on row 11 stays there, so this Return toggles the same row back to NO.
        driver.Press(Keys.Return);
        Assert.Equal("SPECIAL ZOMBIES: NO", Selected());
        Assert.Equal("Special zombies will disabled", Host.Notifications.Last());
    }

    [Fact]
    public void ZoneSizeCyclesBackToRandom()
    {
        ScriptDriver driver = OpenAtRow(10);
        // Starting from RANDOM, five presses pass through every size and come back to RANDOM.
        foreach (string size in new[] { "SMALL", "MEDIUM", "BIG", "HUGE", "RANDOM" })
        {
            driver.Press(Keys.Return);
            Assert.Equal("INFECTION ZONE SIZE: " + size, Selected());
        }
        Assert.Equal("Start infection zone size changed to random", Host.Notifications.Last());
    }

    [Fact]
    public void RussianLanguageChangesLabelsAndNotices()
    {
        ScriptDriver driver = OpenAtRow(4);
        driver.Press(Keys.Return);
        Assert.Equal("ЯЗЫК: РУССКИЙ", Selected());
        Assert.Contains("НАЧАТЬ АПОКАЛИПСИС", Drawn());
        driver.Press(Keys.Down);
        driver.Press(Keys.Return);
        // Only the label is translated; the value RUNNER keeps its English form.
        Assert.Equal("ТИП ЗОМБИ: RUNNER", Selected());
        Assert.Equal("Бегуны очень быстрые и имеют много здоровья", Host.Notifications.Last());
        driver.Press(Keys.Up);
        // Back on row 4, a second Return switches the two-state language back to English.
        driver.Press(Keys.Return);
        Assert.Equal("LANGUAGE: ENGLISH", Selected());
    }
}
