// Меню (сцена 0): подписи из PlayerPrefs, переходы, реклама и вращение значков
using System.IO;
using UnityEngine;
using Xunit;

public class MenuTests
{
    [Fact]
    public void FirstRunShowsEnglishLabelsAndWritesPrefs()
    {
        // With no scene argument, the run starts at build index 0, which show reports as Menu.
        using (Play p = new Play())
        {
            string shown = p.Do("show");
            Assert.StartsWith("scene Menu", shown);
            foreach (string label in new[] { "Playground", "RubikSolver", "Statistics", "Timer" })
                Assert.Contains("Text: " + label + "\n", shown);
            string[] prefs = File.ReadAllLines(p.Prefs);
            // A first run without a prefs file writes one with 15 lines.
            Assert.Equal(15, prefs.Length);
            Assert.Contains("Text_Language=Language", prefs);
            Assert.Contains("varCountCollectCube=0", prefs);
            Assert.Contains("varCountTurnSide=0", prefs);
        }
    }

    [Fact]
    public void SecondRunReadsLabelsFromThePrefsFile()
    {
        using (Play p = new Play())
        {
            File.WriteAllText(p.Prefs, File.ReadAllText(p.Prefs).Replace("Btn_menu_timer=Timer", "Btn_menu_timer=Stopwatch"));
            // Restart reopens with the same prefs path, so the edited label is read back.
            p.Restart();
            Assert.Contains("Text: Stopwatch\n", p.Do("show"));
        }
    }

    [Fact]
    public void EachButtonOpensItsScene()
    {
        string[,] buttons = { { "Btn_Playground", "Playground" }, { "Btn_Tutorial", "Tutorial" },
            { "Btn_Statistic", "Statistics" }, { "Btn_Timer", "Timer" }, { "Button (setting)", "Settings" } };
        // Each button gets a fresh run, because each click leaves the menu.
        for (int i = 0; i < 5; i++)
            using (Play p = new Play())
                Assert.Contains("scene " + buttons[i, 1] + "\n", p.Do("click " + buttons[i, 0], "show"));
    }

    [Fact]
    public void VideoAdOnClickAndBannerHiddenForCubeScenes()
    {
        using (Play p = new Play())
        {
            // Output holds everything printed since start, so this line comes from opening the
            // menu.
            Assert.Contains("ad: banner baner shown", p.Output);
            Assert.Contains("ad: video shown", p.Do("click button (ADs)"));
            Assert.Contains("ad: banner hidden", p.Do("click Btn_Tutorial"));
            // Each Restart returns to the menu before the next click.
            p.Restart();
            Assert.Contains("ad: banner hidden", p.Do("click Btn_Playground"));
            p.Restart();
            // Opening Timer leaves the banner as it is.
            Assert.DoesNotContain("ad: banner hidden", p.Do("click Btn_Timer"));
        }
    }

    [Fact]
    public void IconsSpin()
    {
        using (Play p = new Play())
        {
            Vector3 vrashenie = Play.Find("vrashenie").transform.rotation.eulerAngles;
            Vector3 palec = Play.Find("palec").transform.rotation.eulerAngles;
            // Ten frames are enough for both icons to turn.
            p.Do("wait 10");
            Assert.NotEqual(vrashenie, Play.Find("vrashenie").transform.rotation.eulerAngles);
            Assert.NotEqual(palec, Play.Find("palec").transform.rotation.eulerAngles);
        }
    }
}
