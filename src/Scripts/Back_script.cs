using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Monetization;
using UnityEngine.SceneManagement;

public class Back_script : MonoBehaviour
{
    //Button на смену сцены
    public Button Btn_Back;
    void Start()
    {
        //При нажатии на Btn_back мы вызываем функцию Back_menu
        Transform child = Btn_Back.transform.GetChild(0);
        // The label is read from the PlayerPrefs key "Btn_back" without a default value.
        child.GetComponent<Text>().text = PlayerPrefs.GetString("Btn_back");
        Btn_Back.onClick.AddListener(Back_menu);
    }
    void Back_menu()
    {
        // Build index 0 is the scene that both the button and Escape go back to.
        SceneManager.LoadScene(0);
    }
    void Update()
    {
        // Ниже код котрый слушает кнопку "назад"
        // В WebGL это не работает поэтому указано отдельно 
        if (Application.platform == RuntimePlatform.WebGLPlayer)
        {
            // GetKey stays true on every frame while the key is held, so the load can be requested
            // more than once.
            if (Input.GetKey("escape"))
            {
                SceneManager.LoadScene(0);
            }
        }
    }
}
