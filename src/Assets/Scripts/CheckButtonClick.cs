/*
 * Runs the second scene's cube view. Start disables the arrow buttons, calls CamTop, greys the
 * cube through NewCubCenter.Create, and records the start and target positions. Update then slides
 * the buttons and camera toward those targets. Each arrow parents the camera to "CenterCam",
 * placed on "Cube_019", and asks TurnObject for a 90° turn about z or x. The start button calls
 * Export and then Sbor. Update also keeps the arrows disabled while TurnObject's поворот_завершен
 * is false.
 */
using UnityEngine;
using UnityEngine.UI;
using TTDictionary;
public class CheckButtonClick : MonoBehaviour
{
    public Button BtnLeft,BtnRight,BtnUp,BtnDown;
    public Camera Cam;
    public Button BtnStart;
    /// <summary>
    /// T is the lerp parameter for the slide-in, reset to 0 when the slide finishes.
    /// </summary>
    float T;

    public float SpeedTurn = 100;
    /// <summary>
    /// num is -1 at first, 0 while a turn runs, and 1 after the buttons are re-enabled, so they are
    /// switched back on once per finished turn rather than every frame.
    /// </summary>
    int num = -1;
    GameObject Cub, CenterCam;


    bool Anim_activ_UserCub;
    bool Plane_activ_UserCub;
    float _startPosLeft, _startPosRight, _startPosUp, _startPosDown, _endPosLeft, _endPosRight, _endPosUp, _endPosDown,
          _startCamY, _startCamZ, _endCamY, _endCamZ;

	void Start ()
    {
        Debug.Log("Запущена 2 сцена");


        Button_off();
        
        BtnLeft.GetComponent<Button>().interactable = false;

        Anim_activ_UserCub = true;

        // CamTop runs before Obj_transform_position, so the slide starts from wherever CamTop
        // leaves the camera.
        Cam.GetComponent<CamImput>().CamTop();

        GameObject.Find("kub2.0").GetComponent<NewCubCenter>().Create();

         Obj_transform_position();

        CenterCam = GameObject.Find("CenterCam");
        CenterCam.transform.position = GameObject.Find("Cube_019").transform.position;

        BtnStart.GetComponent<Button>().onClick.AddListener(() => {
            GameObject.Find("kub2.0").GetComponent<FromCub_In_Alg>().Export();
            GameObject.Find("kub2.0").GetComponent<FromCub_In_Alg>().Sbor();});
        BtnLeft.GetComponent<Button>().onClick.AddListener(() => {
            // The camera is parented to CenterCam before the turn so that it rotates along with
            // it.
            Cam.transform.SetParent(CenterCam.transform);
            GameObject.Find("TurnObject").GetComponent<TurnObject>().Turn(CenterCam, "z", "по", 90,SpeedTurn);});
        BtnUp.GetComponent<Button>().onClick.AddListener(() => {           
            Cam.transform.SetParent(CenterCam.transform);
            GameObject.Find("TurnObject").GetComponent<TurnObject>().Turn(CenterCam, "x", "по", 90, SpeedTurn);});
        BtnRight.GetComponent<Button>().onClick.AddListener(() => {
            Cam.transform.SetParent(CenterCam.transform);
            GameObject.Find("TurnObject").GetComponent<TurnObject>().Turn(CenterCam, "z", "пр", 90, SpeedTurn);});
        BtnDown.GetComponent<Button>().onClick.AddListener(() => {
            Cam.transform.SetParent(CenterCam.transform);
            GameObject.Find("TurnObject").GetComponent<TurnObject>().Turn(CenterCam, "x", "пр", 90,SpeedTurn);});  
    }

    void Button_on()
    {
        BtnLeft.GetComponent<Button>().interactable = true;
        BtnRight.GetComponent<Button>().interactable = true;
        BtnUp.GetComponent<Button>().interactable = true;
        BtnDown.GetComponent<Button>().interactable = true;
    }

    void Button_off()
    {
        BtnLeft.GetComponent<Button>().interactable = false;
        BtnRight.GetComponent<Button>().interactable = false;
        BtnUp.GetComponent<Button>().interactable = false;
        BtnDown.GetComponent<Button>().interactable = false;
    }
   void Obj_transform_position()
    {
        _startPosLeft = BtnLeft.transform.position.x;
        _startPosRight = BtnRight.transform.position.x;
        _startPosUp = BtnUp.transform.position.y;
        _startPosDown = BtnDown.transform.position.y;

        // Targets scale with the screen: on a 1160 px wide screen Left goes to 1160 / 5.8 = 200
        // and Right to about 967.
        _endPosLeft = Screen.width /( 5.8f);
        _endPosRight = Screen.width / (1.2f);
        _endPosUp = Screen.height / (1.4f);
        _endPosDown = Screen.height / (3.2f);

        _startCamY = Cam.transform.position.y;
        _startCamZ = Cam.transform.position.z;
        // The camera drops 18 units in y while z stays the same.
        _endCamY = _startCamY-18;
        _endCamZ = _startCamZ;
    }
	
	void Update ()
    {
        // Every frame this looks up TurnObject by name, so the scene needs an object called
        // "TurnObject".
        if (!GameObject.Find("TurnObject").GetComponent<TurnObject>().поворот_завершен)
        {
            Button_off();
            num = 0;
        }
        else if (num == 0)
        {
            Button_on();
            num += 1;
        }

        if (Anim_activ_UserCub)
        {
            

            // T grows per frame, not per second, so the slide takes 34 frames (0.03 × 34 = 1.02)
            // whatever the frame rate; Mathf.Lerp clamps T to 1.
            T = T + 0.03f;

            float LerpBtnLeft =Mathf.Lerp(_startPosLeft, _endPosLeft, T);
            float LerpBtnRight = Mathf.Lerp(_startPosRight, _endPosRight,T);
            float LerpBtnUp = Mathf.Lerp(_startPosUp, _endPosUp,T);
            float LerpBtnDown = Mathf.Lerp(_startPosDown, _endPosDown,T);
            float LerpCamY = Mathf.Lerp(_startCamY, _endCamY,T);
            float LerpCamZ = Mathf.Lerp(_startCamZ, _endCamZ, T);


            BtnLeft.transform.position = new Vector3(LerpBtnLeft, BtnLeft.transform.position.y, BtnLeft.transform.position.z);
            BtnRight.transform.position = new Vector3(LerpBtnRight, BtnRight.transform.position.y, BtnRight.transform.position.z);
            BtnUp.transform.position = new Vector3(BtnUp.transform.position.x, LerpBtnUp, BtnUp.transform.position.z);
            BtnDown.transform.position = new Vector3(BtnDown.transform.position.x, LerpBtnDown, BtnDown.transform.position.z);
            Cam.transform.position = new Vector3(Cam.transform.position.x, LerpCamY, LerpCamZ);

            // Vector3 == compares approximately, so this becomes true once T reaches 1 and the
            // camera sits on its end position; the buttons are then enabled and the slide stops.
            if (Cam.transform.position == new Vector3(Cam.transform.position.x, _endCamY, _endCamZ))
            {
                Plane_activ_UserCub = true;
                Anim_activ_UserCub = false;
                Button_on();
                T = 0;
            }
        }
    }
} 
