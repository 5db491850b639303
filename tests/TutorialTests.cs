// RubikSolver (сцена Tutorial): окраска, обзор, Collect и его ошибки, показ решения
using System.Collections.Generic;
using System.Linq;
using Cubik;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class TutorialTests
{
    /// <summary>
    /// These are the four view-turn buttons.
    /// </summary>
    static readonly string[] Arrows = { "Left", "Right", "Up", "Down" };

    static string ChildText(string name, int index)
    {
        return Play.Find(name).transform.GetChild(index).GetComponent<Text>().text;
    }

    static bool TurnOver()
    {
        return Play.Find("TurnObject").GetComponent<TurnObject>().поворот_завершен;
    }

    [Fact]
    public void OpensGreyWithCentresWhileTheCameraGlidesDown()
    {
        using (Play p = new Play("Tutorial"))
        {
            Dictionary<int, string> centres = new Dictionary<int, string>
                { { 24, "Red" }, { 25, "Orange" }, { 26, "White" }, { 27, "Yellow" }, { 28, "Blue" }, { 29, "Green" } };
            for (int i = 0; i < 54; i++)
            {
                // Every plane except the six centres starts Grey.
                Assert.Equal(centres.GetValueOrDefault(i, "Grey"), Play.Material(Play.Plane(i)));
                // Planes 26 and 27 have no BoxCollider, so taps cannot reach them. All other
                // planes have one.
                Assert.Equal(i != 26 && i != 27, Play.Find(Play.Plane(i)).GetComponent<BoxCollider>() != null);
            }
            Assert.All(Arrows, a => Assert.False(Play.Interactable(a)));
            // After 40 frames, the camera is at y 7 and the arrows work.
            p.Do("wait 40");
            Assert.Equal(7, Play.Find("Main Camera").transform.position.y, 3);
            Assert.All(Arrows, a => Assert.True(Play.Interactable(a)));
        }
    }

    [Fact]
    public void TapPaintsWithTheChosenColourWithinTheCentreRules()
    {
        using (Play p = new Play("Tutorial"))
        {
            p.Do("click Red", "tap Plane_012");
            // A tap made before the camera is down paints nothing.
            Assert.Equal("Grey", Play.Material("Plane_012"));
            p.Do("wait 40", "tap Plane_012", "tap Plane_029", "tap Plane_025");
            Assert.Equal("Red", Play.Material("Plane_012"));
            // Under Red, Plane_029 keeps Green but Plane_025 turns Red. Under Blue, below, 029
            // changes while 024 keeps Red, and 26 and 27 never change.
            Assert.Equal("Green", Play.Material("Plane_029"));
            Assert.Equal("Red", Play.Material("Plane_025"));
            // Choosing Red leaves Color R turned about Z.
            Assert.NotEqual(0, Play.Find("Color R").transform.rotation.eulerAngles.z);
            p.Do("click Blue", "tap Plane_029", "tap Plane_024", "tap Plane_026", "tap Plane_027");
            Assert.Equal("Blue", Play.Material("Plane_029"));
            Assert.Equal("Red", Play.Material("Plane_024"));
            Assert.Equal("White", Play.Material("Plane_026"));
            Assert.Equal("Yellow", Play.Material("Plane_027"));
        }
    }

    [Fact]
    public void ArrowsTurnTheViewOneTurnAtATime()
    {
        using (Play p = new Play("Tutorial"))
        {
            p.Do("wait 40", "click Left");
            // One arrow click locks all four arrows until the turn ends, and Click prints the
            // refusal for Down.
            Assert.All(Arrows, a => Assert.False(Play.Interactable(a)));
            Assert.Contains("Down is not interactable", p.Do("click Down"));
            p.Do("wait 60", "click Down", "wait 60");
            // This is the view expected after Left and then Down, written as one combined
            // rotation.
            Quaternion expected = Quaternion.Euler(0, 0, 90) * Quaternion.Euler(-90, 0, 0);
            Assert.Equal(expected.eulerAngles, Play.Find("CenterCam").transform.rotation.eulerAngles);
            Assert.All(Arrows, a => Assert.True(Play.Interactable(a)));
        }
    }

    [Fact]
    public void CollectWithAGreyFaceletShowsTheFirstError()
    {
        using (Play p = new Play())
        {
            p.Do("click Btn_Tutorial", "wait 40");
            Vector3 position = new Vector3(540, 960, 0);
            // The error window appears at error_position, so it is set before Start.
            Play.Find("Canvas").GetComponent<Error>().error_position = position;
            p.Do("click Start");
            // Grey planes make Start show err1, whose third child carries the text.
            Assert.StartsWith("Oops", ChildText("err1(Clone)", 2));
            Assert.Equal(position, Play.Find("err1(Clone)").transform.position);
            // Start stays disabled while the error is open. A tap anywhere closes it and enables
            // Start again.
            Assert.False(Play.Interactable("Start"));
            p.Do("tap 0 0");
            Assert.Null(Play.Find("err1(Clone)"));
            Assert.True(Play.Interactable("Start"));
        }
    }

    [Fact]
    public void CollectWithAnImpossibleCubeShowsTheSecondError()
    {
        using (Play p = new Play())
        {
            // This is the same swapped edge as in SolverTests. The colour counts are right, so no
            // err1 appears, but err2 does.
            Cub cub = new Cub();
            cub.storona[0][0, 1] = 3;
            cub.storona[3][0, 1] = 0;
            p.Do("click Btn_Tutorial");
            p.Collect(cub);
            Assert.StartsWith("Something goes wrong", ChildText("err2(Clone)", 2));
            Assert.Null(Play.Find("err1(Clone)"));
        }
    }

    [Fact]
    public void CollectWithARealCubeHoldsTheSolution()
    {
        using (Play p = new Play("Tutorial"))
        {
            p.Collect(Play.Scrambled());
            Assert.Null(Play.Find("err1(Clone)"));
            Assert.Null(Play.Find("err2(Clone)"));
            foreach (string colour in Play.FaceColour)
            {
                Assert.False(Play.Interactable(colour));
                Assert.True(Play.Find(colour).transform.position.y < 0);
            }
            Assert.False(Play.Interactable("Start"));
            Assert.Equal(0, Play.Find("Start").GetComponent<Image>().color.a);
            Assert.True(Play.Interactable("Stop"));
            Assert.True(Play.Alg().Data_count > 0);
        }
    }

    [Fact]
    public void PreparationShowsTheWarningAndATapStartsPlay()
    {
        using (Play p = new Play())
        {
            p.Do("click Btn_Tutorial");
            p.Collect(Play.Scrambled());
            p.Do("wait 20");
            // Twenty frames later, the arrows sit outside the 1080 by 1920 screen.
            Assert.All(Arrows, a => Assert.True(Play.Find(a).transform.position.x < 0 || Play.Find(a).transform.position.x > 1080
                || Play.Find(a).transform.position.y < 0 || Play.Find(a).transform.position.y > 1920));
            Assert.NotEqual(new Vector3(0, 0, 0), Play.Find("camera").transform.rotation.eulerAngles);
            // Poll for up to 300 frames until the warning window appears.
            for (int i = 0; i < 300 && Play.Find("Ad1(Clone)") == null; i++)
                p.Do("wait 1");
            Assert.Equal("Take the cube in hand, as well as on the screen", ChildText("Ad1(Clone)", 2));
            // Start stays false until the warning is tapped away.
            Assert.False(Play.Alg().Start);
            p.Do("tap 0 0");
            Assert.Null(Play.Find("Ad1(Clone)"));
            Assert.True(Play.Alg().Start);
        }
    }

    [Fact]
    public void EachMoveTurnsItsFaceAndIsCounted()
    {
        using (Play p = new Play("Tutorial"))
        {
            p.Begin(Play.Scrambled());
            // These are the centre cubes of each face, in "WGRBOY" order: W is Cube_003 and Y is
            // Cube_004.
            string[] centre = { "Cube_003", "Cube_002", "Cube_006", "Cube_001", "Cube_005", "Cube_004" };
            List<string> data = Play.Solver().Data;
            for (int move = 1; move <= 2; move++)
            {
                Transform face = Play.Find(centre["WGRBOY".IndexOf(data[move - 1][0])]).transform;
                Assert.Equal(move, Play.Alg().num);
                Assert.Equal(move, PlayerPrefs.GetInt("varCountTurnSide"));
                // The move number, the stored turn count and the "move/total" label each advance
                // by one per move.
                Assert.Equal(move + "/" + data.Count, Play.Text("Count"));
                // While a face turns, its centre cube holds the eight cubes around it as children.
                Assert.Equal(8, Enumerable.Range(0, face.childCount).Count(i => face.GetChild(i).name.StartsWith("Cube")));
                Assert.False(TurnOver());
                while (!TurnOver())
                    p.Do("wait 1");
                if (move == 1)
                    Assert.Contains(face.rotation.eulerAngles, new[] { new Vector3(90, 0, 0), new Vector3(270, 0, 0) });
                // One more frame lets the next move begin before the loop checks that TurnOver is
                // false again.
                p.Do("wait 1");
            }
        }
    }

    [Fact]
    public void AfterTheLastMoveEveryPositionHoldsItsSolvedColours()
    {
        using (Play p = new Play("Tutorial"))
        {
            int[][] facelets = Play.Facelets();
            Dictionary<string, string> expected = new Dictionary<string, string>();
            for (int i = 0; i < 27; i++)
            {
                string position = i == 0 ? "Cube" : "Cube_0" + i.ToString("00");
                // For each of the 27 positions, the expected value is the sorted colours that its
                // planes show when solved. Centres, which are null in facelets, keep their current
                // material.
                expected[position] = Colours(Play.Find(position).transform, k => facelets[k] == null
                    ? Play.Material(Play.Plane(k)) : Play.FaceColour[facelets[k][0]]);
            }
            p.Begin(Play.Scrambled());
            p.PlayToEnd();
            Assert.NotNull(Play.Find("Menu Replay 1(Clone)"));
            foreach (KeyValuePair<string, string> position in expected)
                Assert.Equal(position.Value, Colours(Play.Find(position.Key).transform, k => Play.Material(Play.Plane(k))));
        }
    }

    // Цвета плоскостей куба по порядку
    static string Colours(Transform cube, System.Func<int, string> colour)
    {
        List<string> colours = new List<string>();
        for (int i = 0; i < cube.childCount; i++)
            if (cube.GetChild(i).name.StartsWith("Plane"))
                colours.Add(colour(cube.GetChild(i).name == "Plane" ? 0 : int.Parse(cube.GetChild(i).name.Substring(6))));
        // Sorting makes the result independent of child order.
        colours.Sort();
        return string.Join(" ", colours);
    }

    [Fact]
    public void StopHaltsNextAndBackStepPlayResumes()
    {
        using (Play p = new Play("Tutorial"))
        {
            p.Begin(Play.Scrambled());
            p.Do("click Stop");
            // Stop enables Play, Next and Back.
            Assert.True(Play.Interactable("Play") && Play.Interactable("Next") && Play.Interactable("Back"));
            p.Do("wait 200");
            int num = Play.Alg().num;
            Assert.True(TurnOver());
            // The names of Cube_001 to Cube_026 are recorded before stepping, so Back can be
            // checked against them.
            Dictionary<GameObject, string> names = Enumerable.Range(1, 26).Select(i => Play.Find("Cube_0" + i.ToString("00"))).ToDictionary(c => c, c => c.name);
            string total = "/" + Play.Solver().Data.Count;
            Assert.Equal(num + total, Play.Text("Count"));
            p.Do("click Next");
            Assert.Equal(num + 1, Play.Alg().num);
            Assert.Equal(num + 1 + total, Play.Text("Count"));
            // Next stays disabled until its turn ends.
            Assert.False(Play.Interactable("Next"));
            p.Do("wait 200");
            Assert.True(Play.Interactable("Next"));
            p.Do("click Back", "wait 200");
            Assert.Equal(num, Play.Alg().num);
            Assert.Equal(num + total, Play.Text("Count"));
            // Back undoes one move: num, the label and every cube's name return to their earlier
            // values.
            Assert.All(names, n => Assert.Equal(n.Value, n.Key.name));
            p.Do("click Play", "wait 200");
            Assert.True(Play.Alg().num > num);
        }
    }

    // Кадры одного хода решения
    static int FramesOfAMove(Play p)
    {
        // First wait out any turn in progress, then count frames until the next turn ends.
        while (TurnOver())
            p.Do("wait 1");
        int frames = 0;
        for (; !TurnOver(); frames++)
            p.Do("wait 1");
        return frames;
    }

    [Fact]
    public void SliderMakesTheTurnsFaster()
    {
        using (Play p = new Play("Tutorial"))
        {
            p.Begin(Play.Scrambled());
            int slow = FramesOfAMove(p);
            p.Do("slide Slider 200");
            FramesOfAMove(p);
            // The move in progress when the slider changed is skipped. The next move must take
            // under half as many frames, for example under 20 if the first took 40.
            Assert.True(FramesOfAMove(p) < slow / 2);
        }
    }

    [Fact]
    public void SwitchTogglesTwoAndThreeDimensions()
    {
        using (Play p = new Play("Tutorial"))
        {
            p.Begin(Play.Scrambled());
            p.Do("click SwitchMain", "wait 15");
            // SwitchMain shows label "360" and makes the strelki image transparent. The camera
            // goes to (0, 7, 0) and Left to 1080 / 5.8 ≈ 186.21, within two decimals.
            Assert.Equal("360", Play.Text("360"));
            Assert.Equal(0, Play.Find("strelki").GetComponent<Image>().color.a);
            Assert.Equal(new Vector3(0, 7, 0), Play.Find("Main Camera").transform.position);
            Assert.Equal(1080 / 5.8f, Play.Find("Left").transform.position.x, 2);
            Vector3 view = Play.Find("camera").transform.rotation.eulerAngles;
            p.Do("drag 30 0");
            // Dragging does not turn the view here.
            Assert.Equal(view, Play.Find("camera").transform.rotation.eulerAngles);
            p.Do("click SwitchMain", "wait 15");
            // Switching back clears the label and restores strelki. It also moves Left off-screen
            // and lets drags turn the view again.
            Assert.Equal("", Play.Text("360"));
            Assert.Equal(1, Play.Find("strelki").GetComponent<Image>().color.a);
            Assert.True(Play.Find("Left").transform.position.x < 0);
            p.Do("drag 30 0");
            Assert.NotEqual(view, Play.Find("camera").transform.rotation.eulerAngles);
        }
    }

    [Fact]
    public void EndCountsTheCubeAndReplayReloadsTheScene()
    {
        using (Play p = new Play())
        {
            p.Do("click Btn_Tutorial");
            p.Begin(Play.Scrambled());
            p.PlayToEnd();
            int turns = PlayerPrefs.GetInt("varCountTurnSide");
            // At the end, the stored turn count equals Data_count, the label reads "n/n", and one
            // cube is counted as collected.
            Assert.Equal(Play.Alg().Data_count, turns);
            Assert.Equal(turns + "/" + turns, Play.Text("Count"));
            Assert.Equal(1, PlayerPrefs.GetInt("varCountCollectCube"));
            Assert.Equal("Replay", ChildText("Menu Replay 1(Clone)", 0));
            // Replay shows a video ad, closes the replay menu and reloads the scene grey.
            Assert.Contains("ad: video shown", p.Do("click Replay"));
            Assert.Null(Play.Find("Menu Replay 1(Clone)"));
            Assert.Equal("Grey", Play.Material("Plane_012"));
            // Back in the menu, Statistics shows the same counts.
            p.Do("key escape", "click Btn_Statistic");
            Assert.Equal("1", Play.Text("CollectionCube"));
            Assert.Equal(turns.ToString(), Play.Text("TurnSide"));
        }
    }
}
