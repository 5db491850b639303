/*
 * Manages a replay button and a video ad. Start initializes Monetization, hides the button off
 * screen and wires its click to show the ad and reload the active scene. Open_menu_Replay spawns
 * the menu under the Canvas, moves the button into it and fills the menu's first child text from
 * the stored Replay preference.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Monetization;
using System.Collections;

public class Replay : MonoBehaviour
{
    private string gameId = "YOUR_GAME_ID";
    private bool testMode = false;
    public string placementId = "video";
    public void ShowAd()
    {
        StartCoroutine(ShowAdWhenReady());
    }

    IEnumerator ShowAdWhenReady()
    {
        // Polls every quarter second, with no timeout, until the placement reports ready.
        while (!Monetization.IsReady(placementId))
        {
            yield return new WaitForSeconds(0.25f);
        }

        ShowAdPlacementContent ad = Monetization.GetPlacementContent(placementId) as ShowAdPlacementContent;

        // The cast gives null for other content types, and then nothing is shown.
        if (ad != null)
        {
            ad.Show();
        }
    }
    private void Start()
    {
        Monetization.Initialize(gameId, testMode);
        GameObject.Find("Ad").transform.position = new Vector3(Screen.width / 2, Screen.height / 2, 0);
        Name_menu = menuReplay.name;
        Name_btn = Btn_Replay.name;
        // Parks the button far off screen until Open_menu_Replay moves it to the centre.
        Btn_Replay.transform.position = new Vector3(10000, 10000, 1000);
        Btn_Replay.GetComponent<Button>().onClick.AddListener(() =>
        {
            ShowAd();
            SceneManager.LoadScene(SceneManager.GetActiveScene().name);
        });
    }

    public GameObject menuReplay;
    public Button Btn_Replay;
    string Name_menu;
    string Name_btn;

    bool MenuOpen = false;

    public void Open_menu_Replay()
    {
        Instantiate(menuReplay, GameObject.Find("Canvas").transform, false);
        GameObject.Find(menuReplay.name + "(Clone)").transform.position = new Vector3(0, 0, 0);

        Name_menu = menuReplay.name;

        Btn_Replay.transform.position = new Vector3(Screen.width / 2, Screen.height / 2, 0);
        Btn_Replay.transform.SetParent(GameObject.Find(Name_menu + "(Clone)").transform);

        Transform tran = GameObject.Find("Menu Replay 1(Clone)").transform.GetChild(0);
        tran.GetComponent<Text>().text = PlayerPrefs.GetString("Replay");
    }
}
