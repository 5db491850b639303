// Сцены проекта, собранные в коде вместо файлов сцен Unity (графики нет):
// объекты, которые ищут скрипты, сами скрипты и поля их инспектора.
using System;
using Lang;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Each scene is a method that creates its objects at the moment the scene is opened. Player.Open
/// clears the previous scene's objects, scripts and coroutines before calling the method, so every
/// build starts empty.
/// </summary>
public static class Scenes
{
    // Таблица сцен по индексам сборки
    public static void Register()
    {
        // The order of these calls fixes each name's build index: Menu 0, Settings 1, Playground
        // 2, Tutorial 3, Statistics 4, Timer 5. Moving or inserting a line shifts the index of
        // every later scene.
        Add("Menu", Menu);
        Add("Settings", Settings);
        Add("Playground", Playground);
        Add("Tutorial", Tutorial);
        Add("Statistics", Statistics);
        Add("Timer", Timer);
    }

    static void Add(string name, Action build)
    {
        // A name that is already in the table keeps its build index and only gets its builder
        // replaced. Calling Register twice therefore adds no duplicate index.
        if (!Player.Scenes.ContainsKey(name))
            Player.BuildIndex.Add(name);
        Player.Scenes[name] = build;
    }

    static GameObject Obj(string name, GameObject parent = null, float x = 0, float y = 0)
    {
        // The position is world coordinates, set before parenting. SetParent here does not
        // recompute it, so x and y stay as given. A null parent leaves the object at the root.
        GameObject go = new GameObject(name);
        go.transform.position = new Vector3(x, y, 0);
        go.transform.SetParent(parent?.transform);
        return go;
    }

    static Text Label(string name, GameObject parent = null)
    {
        return Obj(name, parent).AddComponent<Text>();
    }

    static Button Btn(string name, GameObject parent = null, float x = 0, float y = 0)
    {
        // This makes a bare button with no child caption, unlike Labeled.
        GameObject go = Obj(name, parent, x, y);
        go.AddComponent<Image>();
        return go.AddComponent<Button>();
    }

    // Кнопка с подписью: ребёнок 0 - текст
    static Button Labeled(string name, string text = "Text")
    {
        // Btn creates no children, so the label is always child 0. Timer reads the caption through
        // GetChild(0) and relies on this.
        Button button = Btn(name);
        Label(text, button.gameObject);
        return button;
    }

    static T Script<T>(string name) where T : Component, new()
    {
        return Obj(name).AddComponent<T>();
    }

    static void Back(string text)
    {
        // Every Back button is named "back"; only its caption differs between scenes.
        Script<Back_script>("Back_script").Btn_Back = Labeled("back", text);
    }

    // Префаб окна: ребёнок index - текст
    static GameObject Prefab(string name, int index)
    {
        GameObject go = Obj(name);
        // The images come before the text. For example, Prefab("err1", 2) gives the children
        // Image, Image, Text at indexes 0, 1 and 2. Player.Prefab then takes the root and all its
        // children off the scene.
        for (int i = 0; i < index; i++)
            Obj("Image", go);
        Label("Text", go);
        return Player.Prefab(go);
    }

    // Поля-материалы инспектора заполняются по именам материалов
    static T Wire<T>(T script, Material[] materials) where T : Component
    {
        foreach (Material m in materials)
            typeof(T).GetField(m.name)?.SetValue(script, m);
        return script;
    }

    static Material[] Materials()
    {
        string[] names = { "White", "Green", "Red", "Blue", "Orange", "Yellow", "Grey" };
        // Each call makes new Material objects. The order matters: Tutorial uses indexes 0 to 5
        // for its colour buttons, so Grey at index 6 gets no button.
        return Array.ConvertAll(names, n => new Material { name = n });
    }

    // Кубик: 27 кубов и 54 плоскости под kub2.0; плоскости лежат сеткой 9 x 6 под камерой
    static GameObject Cube()
    {
        GameObject kub = Obj("kub2.0");
        for (int i = 0; i < 27; i++)
            Obj(i == 0 ? "Cube" : "Cube_0" + i.ToString("00"), kub);
        for (int i = 0; i < 54; i++)
        {
            GameObject plane = Obj(i == 0 ? "Plane" : "Plane_0" + i.ToString("00"), kub);
            // The planes form nine columns by six rows at height 3. For example, i = 10 is column
            // 1, row 1, so x = -1.5 and z = 0.75. Overall x runs from -2 to 2 and z from 1.25 down
            // to -1.25.
            plane.transform.position = new Vector3(-2 + 0.5f * (i % 9), 3, 1.25f - 0.5f * (i / 9));
            plane.transform.localScale = new Vector3(0.45f, 0.1f, 0.45f);
            // Only the planes get a Renderer, and its material starts as null.
            plane.AddComponent<Renderer>();
        }
        return kub;
    }

    static void Menu()
    {
        Script<Main>("Main");
        Script<LoadSaves>("LoadSaves");
        button menu = Script<button>("button");
        menu.Btn_Playground = Labeled("Btn_Playground");
        menu.Btn_Tutorial = Labeled("Btn_Tutorial");
        menu.Btn_Statistic = Labeled("Btn_Statistic");
        menu.Btn_Timer = Labeled("Btn_Timer");
        // The settings and ads buttons have no caption child, unlike the four buttons above.
        menu.Btn_Settings = Btn("Button (setting)");
        menu.Btn_ADs = Btn("button (ADs)");
        Obj("palec");
        // Here vrashenie carries its script. The Settings scene creates an object with the same
        // name but no components.
        Obj("vrashenie").AddComponent<vrashenie>();
    }

    static void Settings()
    {
        // The Language script shares its object with the Text named "Language", so
        // GetComponent<Text> on that object finds this text.
        Language language = Label("Language").gameObject.AddComponent<Language>();
        language.Russian = Btn("Russian");
        language.English = Btn("English");
        Script<screen_set>("screen_set");
        Script<scene_setting>("scene_setting");
        Obj("vrashenie");
        Obj("Button (setting)");
        Back("Back");
    }

    static void Statistics()
    {
        Statistics statistics = Script<Statistics>("Statistics");
        statistics.nameCountCollectCube = Label("CountCollectionCube");
        statistics.varCountCollectCube = Label("CollectionCube");
        statistics.nameCountTurnSide = Label("CountTurnSide");
        statistics.varCountTurnSide = Label("TurnSide");
        Obj("Точки");
        Script<screen_stat>("screen_stat");
        Back("Text");
    }

    static void Timer()
    {
        Button go = Labeled("timer", "Time");
        // The timer script sits on the button's own object, and GO points at that same button.
        // Time is the caption child that Labeled created.
        timer t = go.gameObject.AddComponent<timer>();
        t.GO = go;
        t.Time = go.transform.GetChild(0).GetComponent<Text>();
        t.Res = Btn("Reset");
        // Unlike Back, Back_menu gets a bare button with no caption.
        Script<Back_menu>("Back_menu").Btn_Back = Btn("back");
    }

    static void Playground()
    {
        GameObject kub = Cube();
        Wire(kub.AddComponent<NewCub>(), Materials());
        kub.AddComponent<SetParrentPlane>();
        Obj("camera");
        Obj("CenterCam");
        Light light = Obj("Directional Light").AddComponent<Light>();
        Obj("TurnObject").AddComponent<TurnObject>();
        GameObject cam = Obj("Main Camera");
        cam.AddComponent<Camera>();
        cam.AddComponent<Free_cam_playground>();
        CamStart start = cam.AddComponent<CamStart>();
        start.lt = light;
        // The camera starts 7 units above the origin. Euler(90, 0, 0) turns its forward axis from
        // (0, 0, 1) to (0, -1, 0), so it looks straight down at the cube, with the planes at y = 3
        // in between.
        start.Start_position = new Vector3(0, 7, 0);
        start.Start_rotation = Quaternion.Euler(90, 0, 0);
        Back("Text");
    }

    static void Tutorial()
    {
        Material[] materials = Materials();
        GameObject kub = Cube();
        // All three scripts receive the same material objects. NewCub is disabled, so the player
        // loop never sends it Start or Update.
        Wire(kub.AddComponent<NewCub>(), materials).enabled = false;
        Wire(kub.AddComponent<NewCubCenter>(), materials);
        FromCub_In_Alg alg = Wire(kub.AddComponent<FromCub_In_Alg>(), materials);
        kub.AddComponent<SetParrentPlane>();
        Light light = Obj("Directional Light").AddComponent<Light>();
        Obj("CenterCam");
        Obj("camera");
        Obj("TurnObject").AddComponent<TurnObject>();

        // Стрелки стоят за краями экрана и въезжают, пока опускается камера
        GameObject canvas = Obj("Canvas");
        // Measured against the 1080 x 1920 screen: Left at x = -200 and Right at 1280 lie past the
        // side edges, Up at y = 2100 is above the top, and Down at -200 is below it. Start sits
        // centred at 540, 200.
        Button left = Btn("Left", canvas, -200, 960);
        Button right = Btn("Right", canvas, 1280, 960);
        Button up = Btn("Up", canvas, 540, 2100);
        Button down = Btn("Down", canvas, 540, -200);
        Button start = Btn("Start", canvas, 540, 200);
        Button[] colours = new Button[6];
        for (int i = 0; i < 6; i++)
        {
            // Six slots, each 180 wide, span the 1080-wide screen: x = 90, 270 … 990. Each button
            // gets a child named with its colour's first letter, such as "Color W" for White.
            colours[i] = Btn(materials[i].name, canvas, 90 + 180 * i, 1700);
            Obj("Color " + materials[i].name[0], colours[i].gameObject);
        }
        // This button sits at the canvas origin. Its children are Switch, strelki with an Image,
        // and the 360 label, at indexes 0, 1 and 2.
        Button rotate = Btn("SwitchMain", canvas);
        Obj("Switch", rotate.gameObject);
        Obj("strelki", rotate.gameObject).AddComponent<Image>();
        Label("360", rotate.gameObject);
        Pause pause = canvas.AddComponent<Pause>();
        pause.Play = Btn("Play", canvas);
        pause.Stop = Btn("Stop", canvas);
        pause.Next = Btn("Next", canvas);
        pause.Back = Btn("Back", canvas);
        Host.Sliders[Obj("Slider", canvas)] = alg.newSpeed;
        canvas.AddComponent<Counter>().Count = Label("Count", canvas);
        Obj("Ad", canvas);
        Obj("Error", canvas);
        canvas.AddComponent<Error>().arr_error = new[] { Prefab("err1", 2), Prefab("err2", 2) };
        canvas.AddComponent<AdBeforeStart>().Ad = new[] { Prefab("Ad1", 2), Prefab("Ad2", 2) };
        Replay replay = canvas.AddComponent<Replay>();
        // With index 0, the prefab's Text is its only child.
        replay.menuReplay = Prefab("Menu Replay 1", 0);
        replay.Btn_Replay = Btn("Replay", canvas);
        FreeCamera free = canvas.AddComponent<FreeCamera>();
        free.BtnLeft = left;
        free.BtnRight = right;
        free.BtnUp = up;
        free.BtnDown = down;
        free.BtnRotate = rotate;
        free._strelki_Switch = new Sprite();

        // Camera.main finds this object through the name "Main Camera". CheckButtonClick, CamImput
        // and CamClickOnPlane all sit on this one object.
        GameObject cam = Obj("Main Camera");
        CheckButtonClick check = cam.AddComponent<CheckButtonClick>();
        check.BtnLeft = left;
        check.BtnRight = right;
        check.BtnUp = up;
        check.BtnDown = down;
        check.BtnStart = start;
        check.Cam = cam.AddComponent<Camera>();
        CamImput imput = cam.AddComponent<CamImput>();
        imput.lt = light;
        imput.position = new Vector3(0, 25, 0);
        imput.rotation = Quaternion.Euler(90, 0, 0);
        CamClickOnPlane click = cam.AddComponent<CamClickOnPlane>();
        // The buttons follow the Materials order, from index 0 White to 5 Yellow. Reordering
        // Materials changes which button each field gets.
        click.White = colours[0];
        click.Green = colours[1];
        click.Red = colours[2];
        click.Blue = colours[3];
        click.Orange = colours[4];
        click.Yellow = colours[5];
        Script<screen>("screen");
        Back("Text");
    }
}
