// Помощник тестов: запускает host/ с временным файлом настроек и подаёт команды, как пользователь.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Cubik;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Host, the console and the environment variable are shared static state. Tests therefore run one
/// at a time, and each Play restores the console on Dispose.
/// </summary>
public class Play : IDisposable
{
    /// <summary>
    /// Each instance gets a fresh file, so every Play starts as a first run unless prefs are given.
    /// </summary>
    public readonly string Prefs = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".txt");
    readonly TextWriter console = Console.Out;
    readonly StringWriter output = new StringWriter();

    public Play(string scene = null, string prefs = null)
    {
        if (prefs != null)
            File.WriteAllText(Prefs, prefs);
        // This is set before Host.Start, which loads the prefs.
        Environment.SetEnvironmentVariable("PLAYERPREFS_PATH", Prefs);
        // Output is redirected before Start so startup messages land in Output.
        Console.SetOut(output);
        Host.Start(scene);
    }

    // Всё, что программа напечатала с запуска
    public string Output { get { return output.ToString(); } }

    // Новый запуск программы с тем же файлом настроек
    public void Restart(string scene = null)
    {
        Host.Start(scene);
    }

    // Выполняет команды и возвращает, что они напечатали
    public string Do(params string[] commands)
    {
        // Only text written after this point is returned.
        int start = output.GetStringBuilder().Length;
        foreach (string command in commands)
            Host.Command(command);
        return output.ToString().Substring(start);
    }

    public static GameObject Find(string name)
    {
        return GameObject.Find(name);
    }

    public static string Material(string plane)
    {
        return Find(plane).GetComponent<Renderer>().material.name;
    }

    public static string Text(string name)
    {
        return Find(name).GetComponent<UnityEngine.UI.Text>().text;
    }

    public static bool Interactable(string name)
    {
        return Find(name).GetComponent<UnityEngine.UI.Button>().interactable;
    }

    public static string Plane(int i)
    {
        // 0 gives "Plane", 7 gives "Plane_007" and 53 gives "Plane_053".
        return i == 0 ? "Plane" : "Plane_0" + i.ToString("00");
    }

    public void Dispose()
    {
        Console.SetOut(console);
        File.Delete(Prefs);
    }

    internal static Cub Scrambled()
    {
        Cub cub = new Cub();
        // The scramble moves are cleared from Data, so after solving it holds only the solving
        // moves.
        cub.Randomaizer(40);
        cub.Data.Clear();
        return cub;
    }

    // Цвет каждой грани Cub в сцене Tutorial (центры NewCubCenter)
    public static readonly string[] FaceColour = { "White", "Green", "Red", "Blue", "Orange", "Yellow" };

    public static FromCub_In_Alg Alg()
    {
        return Find("kub2.0").GetComponent<FromCub_In_Alg>();
    }

    // Кубик, который решает FromCub_In_Alg
    internal static Cub Solver()
    {
        // This reads the private field "cub" by name; renaming that field breaks every test that
        // uses this helper.
        return (Cub)typeof(FromCub_In_Alg).GetField("cub", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Alg());
    }

    // Грань, строка и столбец каждой плоскости: их называет сам Export, по одной белой плоскости за раз
    public static int[][] Facelets()
    {
        FromCub_In_Alg alg = Alg();
        Cub cub = Solver();
        NewCubCenter center = Find("kub2.0").GetComponent<NewCubCenter>();
        int[][] facelets = new int[54][];
        for (int i = 0; i < 54; i++)
        {
            // Planes 24 to 29 are centres and keep their colours, so their entries stay null.
            if (i >= 24 && i <= 29)
                continue;
            for (int k = 0; k < 54; k++)
                if (k < 24 || k > 29)
                    Find(Plane(k)).GetComponent<Renderer>().material = k == i ? center.White : center.Grey;
            alg.Export();
            for (int f = 0; f < 6; f++)
                for (int r = 0; r < 3; r++)
                    for (int c = 0; c < 3; c++)
                        if (cub.storona[f][r, c] == 0 && (f != 0 || r != 1 || c != 1))
                            facelets[i] = new[] { f, r, c };
        }
        // The last pass left plane 53 white; this returns every non-centre plane to grey, as the
        // scene opens.
        Find(Plane(53)).GetComponent<Renderer>().material = center.Grey;
        return facelets;
    }

    // Окрашивает кубик по состоянию Cub нажатиями: цвет, затем плоскости этого цвета
    internal void Paint(Cub cub)
    {
        int[][] facelets = Facelets();
        for (int colour = 0; colour < 6; colour++)
        {
            List<string> commands = new List<string> { "click " + FaceColour[colour] };
            for (int i = 0; i < 54; i++)
                if (facelets[i] != null && cub.storona[facelets[i][0]][facelets[i][1], facelets[i][2]] == colour)
                    commands.Add("tap " + Plane(i));
            Do(commands.ToArray());
        }
    }

    // Tutorial: камера опустилась, кубик окрашен и собран
    internal void Collect(Cub cub)
    {
        // The camera takes 40 frames to come down, and taps before then do not paint.
        Do("wait 40");
        Paint(cub);
        Do("click Start");
    }

    // После сборки: окно-предупреждение убирается нажатием, камера доворачивается, и идёт первый ход
    internal void Begin(Cub cub)
    {
        Collect(cub);
        // Waits are capped at 300 frames, so a missing window fails the asserts instead of
        // hanging.
        for (int i = 0; i < 300 && Find("Ad1(Clone)") == null; i++)
            Do("wait 1");
        // Any tap closes the warning.
        Do("tap 0 0");
        for (int i = 0; i < 300 && Alg().num == 0; i++)
            Do("wait 1");
    }

    // Быстрые повороты до последнего хода и меню повтора
    public void PlayToEnd()
    {
        // A slider value of 300 speeds up the turns; then the loop allows up to 2000 waits of 20
        // frames.
        Do("slide Slider 300");
        for (int i = 0; i < 2000 && Find("Menu Replay 1(Clone)") == null; i++)
            Do("wait 20");
    }
}
