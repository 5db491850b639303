/*
 * Runs a step-through player for a move sequence on the "kub2.0" object's FromCub_In_Alg
 * component. All four buttons start disabled and transparent. Play and Stop swap places at the
 * bottom center and set or clear ButtonPlay. Next and Back call Turn or TurnInvers once, and only
 * when the TurnObject reports its turn finished. Update then keeps Next and Back disabled while
 * that turn runs, using Btn_click and flag as shared state.
 */
using UnityEngine;
using UnityEngine.UI;

public class Pause : MonoBehaviour
{
    public Button Play, Stop, Next, Back;

    /// <summary>
    /// Set by a Next or Back click so Update watches the turn it started; cleared once that turn
    /// finishes.
    /// </summary>
    bool Btn_click;
    /// <summary>
    /// True while Update considers Next and Back enabled, so each enable or disable step runs once
    /// per turn instead of every frame.
    /// </summary>
    bool flag = true;
    void Start()
    {
        GameObject.Find("Error").transform.position = new Vector3(Screen.width / 2, Screen.height / 2, 0);

        Play.GetComponent<Button>().interactable = false;
        Stop.GetComponent<Button>().interactable = false;
        Next.GetComponent<Button>().interactable = false;
        Back.GetComponent<Button>().interactable = false;

        // Zero alpha hides each button image; only the Stop handler later restores an alpha, and
        // only for Play.
        Color temp = Play.GetComponent<Image>().color;
        temp.a = 0;
        Play.GetComponent<Image>().color = temp;

        temp = Stop.GetComponent<Image>().color;
        temp.a = 0;
        Stop.GetComponent<Image>().color = temp;

        temp = Next.GetComponent<Image>().color;
        temp.a = 0;
        Next.GetComponent<Image>().color = temp;

        temp = Back.GetComponent<Image>().color;
        temp.a = 0;
        Back.GetComponent<Image>().color = temp;

        // Stop parks itself off-screen at y 5000 and moves Play to half the width and a sixth of
        // the height. It enables Next and Back and clears ButtonPlay, switching to manual
        // stepping.
        Stop.GetComponent<Button>().onClick.AddListener(() =>
        {
            Stop.GetComponent<Button>().transform.position = new Vector3(0, 5000, 0);
            Stop.GetComponent<Button>().interactable = false;

            Play.GetComponent<Button>().interactable = true;
            Play.GetComponent<Button>().transform.position = new Vector3(Screen.width / 2, Screen.height / 6f, 0);

            temp = Play.GetComponent<Image>().color;
            temp.a = 255;
            Play.GetComponent<Image>().color = temp;

            Back.GetComponent<Button>().interactable = true;
            Next.GetComponent<Button>().interactable = true;

            GameObject.Find("kub2.0").GetComponent<FromCub_In_Alg>().ButtonPlay = false;
        });


        // Ignored while a turn is still running; otherwise it swaps itself for Stop in the same
        // spot and locks Next and Back.
        Play.GetComponent<Button>().onClick.AddListener(() =>
        {
            if (GameObject.Find("TurnObject").GetComponent<TurnObject>().поворот_завершен)
            {
                Back.GetComponent<Button>().interactable = false;
                Next.GetComponent<Button>().interactable = false;

                Play.GetComponent<Button>().transform.position = new Vector3(0, 5000, 0);
                Play.GetComponent<Button>().interactable = false;

                Stop.GetComponent<Button>().interactable = true;
                Stop.GetComponent<Button>().transform.position = new Vector3(Screen.width / 2, Screen.height / 6f, 0);

                GameObject.Find("kub2.0").GetComponent<FromCub_In_Alg>().ButtonPlay = true;
            }
        });

        // Turn is called only while num is below Data_count: with Data_count 5, num 4 turns once
        // more and num 5 does nothing. ButtonPlay is true only around that call.
        Next.GetComponent<Button>().onClick.AddListener(() =>
        {
            if (GameObject.Find("TurnObject").GetComponent<TurnObject>().поворот_завершен)
            {
                GameObject.Find("kub2.0").GetComponent<FromCub_In_Alg>().ButtonPlay = true;
                if(GameObject.Find("kub2.0").GetComponent<FromCub_In_Alg>().num< GameObject.Find("kub2.0").GetComponent<FromCub_In_Alg>().Data_count)
                    GameObject.Find("kub2.0").GetComponent<FromCub_In_Alg>().Turn();
                GameObject.Find("kub2.0").GetComponent<FromCub_In_Alg>().ButtonPlay = false;
                Btn_click = true;

            }
        });
        // Mirrors Next, but calls TurnInvers only while num is above 0.
        Back.GetComponent<Button>().onClick.AddListener(() =>
        {
            if (GameObject.Find("TurnObject").GetComponent<TurnObject>().поворот_завершен)
            {
                GameObject.Find("kub2.0").GetComponent<FromCub_In_Alg>().ButtonPlay = true;
                if (GameObject.Find("kub2.0").GetComponent<FromCub_In_Alg>().num > 0)
                    GameObject.Find("kub2.0").GetComponent<FromCub_In_Alg>().TurnInvers();
                GameObject.Find("kub2.0").GetComponent<FromCub_In_Alg>().ButtonPlay = false;
                Btn_click = true;
            }
        });
    }
    void Update()
    {
        if (Btn_click)
        {
            // Skipped while ButtonPlay is true, so Play mode leaves Next and Back alone.
            // Otherwise, the first frame a turn is seen running disables them, and the first frame
            // after it finishes re-enables them and ends the watch.
            if (!GameObject.Find("kub2.0").GetComponent<FromCub_In_Alg>().ButtonPlay)
            {

                if (!GameObject.Find("TurnObject").GetComponent<TurnObject>().поворот_завершен && flag)
                {
                    Back.interactable = false;
                    Next.interactable = false;
                    flag = false;
                }
                if (GameObject.Find("TurnObject").GetComponent<TurnObject>().поворот_завершен && !flag)
                {
                    Back.interactable = true;
                    Next.interactable = true;
                    flag = true;
                    Btn_click = false;
                }
            }
        }
    }
}
