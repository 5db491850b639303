using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Monetization;
using System.Collections;
using UnityEngine.Advertisements;

public class button : MonoBehaviour
{

    //Ссылки на кнопки меню на сцене
    public Button Btn_Playground;
    public Button Btn_Settings;
    public Button Btn_Tutorial;
    public Button Btn_Statistic;
    public Button Btn_Timer;
    public Button Btn_ADs;
    //ID площадок на выдачу рекламы (тестовые)         
    public string placementId = "video";
    public string bannerPlacement = "baner";
    // Здесь можно указать id игры из список используемых
    public bool testMode = false;
    public const string gameID = "YOUR_GAME_ID";
    // Ниже СТАРТ функция запуска показа видеорекламы
    public void ShowAd()
    {
        StartCoroutine(ShowAdWhenReady());
    }
    /// <summary>
    /// Checks every 0.25 s and keeps waiting until the placement is ready, then shows it once.
    /// </summary>
    IEnumerator ShowAdWhenReady()
    {
        while (!Monetization.IsReady(placementId))
        {
            yield return new WaitForSeconds(0.25f);
        }
        // The "as" cast gives null when the content is not a show-ad type, and then nothing is
        // shown.
        ShowAdPlacementContent ad = Monetization.GetPlacementContent(placementId) as ShowAdPlacementContent;
        if (ad != null)
        {
            ad.Show();
        }
    }
    IEnumerator ShowBannerWhenReady()
    {
        // Readiness is checked on the literal "baner" id, while the banner is shown through
        // bannerPlacement.
        while (!Advertisement.IsReady("baner"))
        {
            yield return new WaitForSeconds(0.5f);
        }
        Advertisement.Banner.Show(bannerPlacement);
    }
    // Ниже КОНЕЦ функция запуска показа видеорекламы

    // Start is called before the first frame update
    void Start()
    {
        //Выполнение функции ПОСЛЕ инициализации Unity Ads
        Monetization.Initialize(gameID, testMode);
        // Both SDKs are initialised before the banner coroutine starts checking readiness.
        Advertisement.Initialize(gameID, testMode);
        StartCoroutine(ShowBannerWhenReady());

        //Подписи кнопок берём из PlayerPrefs
        Transform child = Btn_Playground.transform.GetChild(0);
        // Each label falls back to its English default when its PlayerPrefs key is absent.
        child.GetComponent<Text>().text = PlayerPrefs.GetString("Btn_menu_playground", "Playground");

        child = Btn_Tutorial.transform.GetChild(0);
        child.GetComponent<Text>().text = PlayerPrefs.GetString("Btn_menu_tutorial" , "RubikSolver");

        child = Btn_Statistic.transform.GetChild(0);
        child.GetComponent<Text>().text = PlayerPrefs.GetString("Btn_menu_statistics","Statistics");

        child = Btn_Timer.transform.GetChild(0);
        child.GetComponent<Text>().text = PlayerPrefs.GetString("Btn_menu_timer", "Timer");

        // Ниже назначение начального позиции кнопке (Button (setting)) в зависимости от размера экрана
        GameObject.Find("Button (setting)").transform.position = new Vector3(Screen.width / 1.15f, Screen.height / 1.08f, 0);
        // Positions are in pixels and scale with the screen. On 1080×1920, width/1.15 and
        // height/1.08 give about (939, 1778). "vrashenie" shares the settings button's spot.
        GameObject.Find("vrashenie").transform.position = new Vector3(Screen.width / 1.15f, Screen.height / 1.08f, 0);
        //Ниже назначение начального позиции кнопке (button (ADs)) в зависимости от размера экрана
        GameObject.Find("button (ADs)").transform.position= new Vector3(Screen.width / 8f, Screen.height/ 1.08f, 0);
        // "palec" sits on the ADs button's spot. Width/8 on a 1080-pixel screen gives 135.
        GameObject.Find("palec").transform.position = new Vector3(Screen.width / 8f, Screen.height / 1.08f, 0);

        // Ниже перечисляются функции нажатия на кнопки
        Btn_Tutorial.onClick.AddListener(() => {
            // Only Tutorial and Playground hide the banner first. The other buttons load their
            // scene without hiding it.
            Advertisement.Banner.Hide(false);
            NewSceneTutorial();
        });
        Btn_Settings.onClick.AddListener(()=> { NewSceneSettings();});
        Btn_Playground.onClick.AddListener(() => { 
            // Прячем баннер из этой сцены
            Advertisement.Banner.Hide(false);
            NewScenePlayground(); });
        Btn_Statistic.onClick.AddListener(() => { NewSceneStatistic(); });
        Btn_Timer.onClick.AddListener(() => { Timer(); });
        Btn_ADs.onClick.AddListener(() => { ShowAd(); });
    }
    // Ниже перечислены функции по смене сцен на нажатие кнопок
    void NewSceneSettings()
    {
        SceneManager.LoadScene("Settings");
    }
    void NewScenePlayground()
    {
        SceneManager.LoadScene("Playground");
    }
    void NewSceneTutorial()
    {
        SceneManager.LoadScene("Tutorial");
    }
    void NewSceneStatistic()
    {
        SceneManager.LoadScene("Statistics");
    }
    void Timer()
    {
        SceneManager.LoadScene("Timer");
    }
}
