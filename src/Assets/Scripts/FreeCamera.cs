/*
 * Switches the camera between a touch-rotated 3D view and a top-down 2D view, and slides four
 * direction buttons to match. Clicking BtnRotate, wired in Start, calls Swap_Rezim_2D_3D. That
 * method swaps the Rotate button's look, moves the main camera under "camera" or "CenterCam",
 * records the buttons' start and end positions and raises one of two animation flags. Update then
 * moves the buttons a step per frame using the shared T. When BtnDown reaches its target height,
 * Update clears the flag, makes the buttons interactable and resets T. While but is true,
 * one-finger drags rotate "camera", and "Switch" spins every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class FreeCamera : MonoBehaviour
{
    public Button BtnLeft;
    public Button BtnRight;
    public Button BtnUp;
    public Button BtnDown;
    public Button BtnRotate;//Кнопки
    public Sprite _strelki_Switch; //Спрайт кнопки Rotate

    float perspectiveZoomSpeed = 0.03f;//Скорость зума
    private float speed = 7f;//Скорость поворота камеры
    private float distance = 2f; //Растояние отдаления камеры
    /// <summary>
    /// True means the 3D view; entering 2D sets it false.
    /// </summary>
    public bool but = true; //Флаг перевода 3D в 2D

    /// <summary>
    /// Lerp factor shared by both slides. Each frame adds 0.1, so a slide reaches t = 1 in about
    /// ten frames, and Mathf.Lerp clamps anything beyond.
    /// </summary>
    float T;//Переменная за выолнения анимации кнопок

    bool rotate; //Флаг касания для поворота камери

    public bool Anim_activ_knopkiON;//Флаг анимации кнопок ON
    public bool Anim_activ_knopkiOFF;//Флаг анимации кнопок OFF

    float _startPosLeft;
    float _startPosRight;
    float _startPosUp;
    float _startPosDown;
    float _endPosLeft;
    float _endPosRight;
    float _endPosUp;
    float _endPosDown;//Переменные для анимации кнопок (Пути и начальная позиция)

    /// <summary>
    /// Starts true in Start, so the first toggle writes "360" and hides the "strelki" image. The
    /// next toggle clears the text and shows the image again.
    /// </summary>
    bool Swap_flag;//Флаг для смены спрайта(Rotate)
    bool swap = true;
    void Swap_switch_btn()//Смена спрайта кнопки Rotate/reset_camera
    {
        GameObject obj = GameObject.Find("strelki");
        if (Swap_flag == true)
        {
            GameObject.Find("360").GetComponent<Text>().text = "360";
            Color temp_color = obj.GetComponent<Image>().color;
            temp_color.a = 0f;
            obj.GetComponent<Image>().color = temp_color;
        }
        else if (Swap_flag == false)
        {
            GameObject.Find("360").GetComponent<Text>().text = "";
            Color temp_color = obj.GetComponent<Image>().color;
            temp_color.a = 1f;
            obj.GetComponent<Image>().color = temp_color;
        }
        Swap_flag = !Swap_flag;
    }
    public void Swap_Rezim_2D_3D() //Перевод 3D в 2D / 2D в 3D
    {
        Swap_switch_btn();
        if (but == true)
        {
            but = !but;
            // Clears any rotation left on "CenterCam" so the 2D view always starts from the same
            // orientation.
            GameObject.Find("CenterCam").transform.rotation = Quaternion.identity;
            Camera.main.transform.position = new Vector3(0, 7, 0);
            Camera.main.transform.rotation = new Quaternion(90, 0, 0, 90);
            // SetParent keeps the world pose just set, so the camera stays at (0, 7, 0) under its
            // new parent.
            GameObject.Find("Main Camera").transform.SetParent(GameObject.Find("CenterCam").transform);
            // Entering 2D brings the buttons on screen, so the OFF targets are screen fractions.
            Obj_transform_positionOFF();
            Anim_activ_knopkiOFF = true;
        }
        else if (but == false)
        {
            GameObject.Find("camera").transform.rotation = Quaternion.identity;
            GameObject.Find("Main Camera").transform.SetParent(GameObject.Find("camera").transform);
            // Putting the light under the camera makes it turn with the camera during 3D drags.
            GameObject.Find("Directional Light").transform.SetParent(GameObject.Find("Main Camera").transform);
            Camera.main.transform.position = new Vector3(0, 7, 0);//Вернуть камеру
            Camera.main.transform.rotation = new Quaternion(90, 0, 0, 90);//Перевернуть камеру
            // Returning to 3D sends the buttons off screen.
            Obj_transform_positionON();
            Anim_activ_knopkiON = true;
            but = !but;
        }
    }

    private void Start()
    {
        GameObject.Find("360").GetComponent<Text>().text = "";
        Swap_flag = true;
        BtnRotate.GetComponent<Button>().onClick.AddListener(delegate { Swap_Rezim_2D_3D(); });
    }

    public void Obj_transform_positionON() //Ввладение для анимации кнопок+++
    {
        //есть
        _startPosLeft = BtnLeft.transform.position.x;
        _startPosRight = BtnRight.transform.position.x;
        _startPosUp = BtnUp.transform.position.y;
        _startPosDown = BtnDown.transform.position.y;
        //нужно
        _endPosLeft = (Screen.width - (Screen.width * 2)) - 5;
        _endPosRight = (Screen.width + Screen.width) + 5;
        _endPosUp = Screen.height + Screen.height + 5;
        _endPosDown = (Screen.height - Screen.height) - 5;
    }

    public void Obj_transform_positionOFF() //Ввладение для анимации кнопок---
    {
        //есть
        _startPosLeft = BtnLeft.transform.position.x;
        _startPosRight = BtnRight.transform.position.x;
        _startPosUp = BtnUp.transform.position.y;
        _startPosDown = BtnDown.transform.position.y;
        //нужно
        _endPosLeft = Screen.width / 5.8f;
        _endPosRight = Screen.width / 1.2f;
        _endPosUp = Screen.height / 1.4f;
        _endPosDown = Screen.height / 3.2f;
    }

    /// <summary>
    /// Runs when either slide finishes, so the direction buttons are usable whichever way they
    /// moved.
    /// </summary>
    void Button_on() //Вкл неактивные кнопки
    {
        BtnLeft.GetComponent<Button>().interactable = true;
        BtnRight.GetComponent<Button>().interactable = true;
        BtnUp.GetComponent<Button>().interactable = true;
        BtnDown.GetComponent<Button>().interactable = true;
    }

    void Button_off() //Выкл неактивные кнопки
    {
        BtnLeft.GetComponent<Button>().interactable = false;
        BtnRight.GetComponent<Button>().interactable = false;
        BtnUp.GetComponent<Button>().interactable = false;
        BtnDown.GetComponent<Button>().interactable = false;
    }

    private void Update()
    {
        // Only x moves for the left and right buttons and only y moves for the up and down
        // buttons; the other coordinates are copied back unchanged.
        if (Anim_activ_knopkiON == true) // Анимация
        {
            T = T + 0.1f;//Переменная анимации

            float objPosLeft = Mathf.Lerp(_startPosLeft, _endPosLeft, T);
            float objPosRight = Mathf.Lerp(_startPosRight, _endPosRight, T);
            float objPosUp = Mathf.Lerp(_startPosUp, _endPosUp, T);
            float objPosDown = Mathf.Lerp(_startPosDown, _endPosDown, T);

            BtnLeft.transform.position = new Vector3(objPosLeft, BtnLeft.transform.position.y, BtnLeft.transform.position.z);
            BtnRight.transform.position = new Vector3(objPosRight, BtnRight.transform.position.y, BtnRight.transform.position.z);
            BtnUp.transform.position = new Vector3(BtnUp.transform.position.x, objPosUp, BtnUp.transform.position.z);
            BtnDown.transform.position = new Vector3(BtnDown.transform.position.x, objPosDown, BtnDown.transform.position.z);

            // The two-argument Vector3 has z = 0, and Unity's == allows a tiny tolerance, so the
            // slide ends once Lerp has clamped BtnDown onto _endPosDown.
            if (BtnDown.transform.position == (new Vector3(BtnDown.transform.position.x, _endPosDown))) //Условия для окончания анимации
            {
                Anim_activ_knopkiON = false;//Отключение анимации Флаг
                Button_on(); //Паралельная активация неактивных кнопок
                T = 0;//Сброс анимации
            }
        }
        // Same stepping as above, and it adds to the same T, so a second slide started midway
        // continues from the current T.
        if (Anim_activ_knopkiOFF == true) // Анимация
        {
            T = T + 0.1f;//Переменная анимации

            float objPosLeft = Mathf.Lerp(_startPosLeft, _endPosLeft, T);
            float objPosRight = Mathf.Lerp(_startPosRight, _endPosRight, T);
            float objPosUp = Mathf.Lerp(_startPosUp, _endPosUp, T);
            float objPosDown = Mathf.Lerp(_startPosDown, _endPosDown, T);

            BtnLeft.transform.position = new Vector3(objPosLeft, BtnLeft.transform.position.y, BtnLeft.transform.position.z);
            BtnRight.transform.position = new Vector3(objPosRight, BtnRight.transform.position.y, BtnRight.transform.position.z);
            BtnUp.transform.position = new Vector3(BtnUp.transform.position.x, objPosUp, BtnUp.transform.position.z);
            BtnDown.transform.position = new Vector3(BtnDown.transform.position.x, objPosDown, BtnDown.transform.position.z);

            if (BtnDown.transform.position == (new Vector3(BtnDown.transform.position.x, _endPosDown))) //Условия для окончания анимации
            {
                Anim_activ_knopkiOFF = false;//Отключение анимации Флаг
                Button_on(); //Паралельная активация неактивных кнопок
                T = 0;//Сброс анимации
            }
        }

        if (but == true) //Вращение камеры
        {
            // Horizontal drag turns "camera" around z and vertical drag turns it around x,
            // inverted. A delta of (10, 4) at deltaTime 0.02 gives (-0.56, 0, 1.4) degrees.
            if (Input.touchCount == 1)
            {
                float h = Input.GetTouch(0).deltaPosition.x;
                float v = Input.GetTouch(0).deltaPosition.y;
                GameObject.Find("camera").transform.Rotate(new Vector3(-1 * v, 0, h) * Time.deltaTime * speed);
            }
        }
        // Spins "Switch" about 7 degrees per second around z in both views.
        GameObject.Find("Switch").transform.Rotate(0, 0, Time.deltaTime * speed);
    }
}
