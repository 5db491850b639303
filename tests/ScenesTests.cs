// Сцены Settings, Statistics и Timer и возврат в меню
using System.IO;
using Xunit;

public class ScenesTests
{
    [Fact]
    public void LanguageChoiceRewritesPrefsAndOutlivesTheRun()
    {
        using (Play p = new Play())
        {
            p.Do("click Button (setting)");
            // Settings starts in English.
            Assert.Equal("Language", Play.Text("Language"));
            Assert.Equal("Menu", Play.Text("Back"));
            p.Do("click Russian");
            Assert.Equal("Язык", Play.Text("Language"));
            Assert.Equal("Меню", Play.Text("Back"));
            string[] prefs = File.ReadAllLines(p.Prefs);
            // After choosing Russian, the prefs file holds 13 lines, one of them the Russian
            // Collect label.
            Assert.Equal(13, prefs.Length);
            Assert.Contains("Btn_Collect=Собрать", prefs);
            // Escape goes back to the menu, which now shows Russian labels.
            string menu = p.Do("key escape", "show");
            foreach (string label in new[] { "Свободный режим", "Собрать", "Статистика", "Таймер" })
                Assert.Contains("Text: " + label + "\n", menu);
            // A new run opened straight into Settings keeps Russian, read from the same file.
            p.Restart("Settings");
            Assert.Equal("Язык", Play.Text("Language"));
            p.Do("click English", "click back");
            Assert.Contains("Text: Playground\n", p.Do("show"));
        }
    }

    [Fact]
    public void StatisticsShowsTheCountsFromPrefs()
    {
        // The prefs text is written before start, so Statistics reads these two counters.
        using (Play p = new Play("Statistics", "varCountCollectCube=3\nvarCountTurnSide=41\n"))
        {
            Assert.Equal("Cubes collected:", Play.Text("CountCollectionCube"));
            Assert.Equal("3", Play.Text("CollectionCube"));
            Assert.Equal("Total turned sides:", Play.Text("CountTurnSide"));
            Assert.Equal("41", Play.Text("TurnSide"));
        }
    }

    [Fact]
    public void TimerCountsHundredthsStopsAndResets()
    {
        using (Play p = new Play("Timer"))
        {
            Assert.Equal("Start", Play.Text("Time"));
            p.Do("click timer", "wait 150");
            // This is the text expected after 150 running frames.
            Assert.Equal("00 : 03 : 02", Play.Text("Time"));
            p.Do("click timer");
            string stopped = Play.Text("Time");
            p.Do("wait 50");
            // Once stopped, 50 more frames leave the text unchanged.
            Assert.Equal(stopped, Play.Text("Time"));
            // Starting again and then pressing Reset puts the label back to "Start".
            p.Do("click timer", "wait 10", "click Reset", "wait 10");
            Assert.Equal("Start", Play.Text("Time"));
        }
    }

    [Fact]
    public void BackAndEscapeReturnToMenu()
    {
        // Ten separate runs cover every scene with both ways back.
        foreach (string scene in new[] { "Settings", "Statistics", "Timer", "Playground", "Tutorial" })
            foreach (string command in new[] { "click back", "key escape" })
                using (Play p = new Play(scene))
                    Assert.Contains("scene Menu", p.Do(command, "show"));
    }
}
