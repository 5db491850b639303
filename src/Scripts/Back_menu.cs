using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;

public class Back_menu : MonoBehaviour
{
    //Button на смену сцены
    public Button Btn_Back;

    void Start()
    {
        //При нажатии на Btn_back мы вызываем функцию Back
        GameObject.Find("back").transform.position = new Vector3((Screen.width / 1.1f), (Screen.height / 1.05f), 0);
        Btn_Back.onClick.AddListener(Back);
    }
    void Back()
    {
        SceneManager.LoadScene(0);
    }
    void Update()
    {
        // Ниже код котрый слушает кнопку "назад"
        // В WebGL это не работает поэтому указано отдельно 
        if (Application.platform == RuntimePlatform.WebGLPlayer)
        {
            if (Input.GetKey("escape"))
            {
                SceneManager.LoadScene(0);
            }
        }
    }
}
