using System.Linq;
using System.Windows.Forms;
using GTA;
using Xunit;

// The script keeps its state in static fields, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class MenuTests
{
    static string[] Drawn() => Host.DrawnTexts.Select(t => t.Caption).ToArray();

    [Fact]
    public void F6OpensAndClosesTheMenu()
    {
        ScriptDriver driver = new ScriptDriver();
        driver.Press(Keys.F6);
        Assert.Contains("ZOMBIE OUTBREAK SIMULATOR", Drawn());
        Assert.Contains("START APOCALYPSE", Drawn());
        driver.Press(Keys.F6);
        Assert.Empty(Drawn());
    }
}
