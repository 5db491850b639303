/*
 * Lays out the language screen in portrait, placing the back button, both language buttons and the
 * title at fractions of the screen size. On WebGL, holding Escape loads scene 0.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class screen_set : MonoBehaviour
{
    void Start()
    {
        Screen.orientation = ScreenOrientation.Portrait;
        GameObject.Find("back").transform.position = new Vector3(Screen.width / 13f, Screen.height / 1.05f, 0);
        // On a 1080-wide screen the buttons land at x = 270 and x ≈ 806, either side of the title
        // at 540.
        GameObject.Find("Russian").transform.position = new Vector3(Screen.width / 4f, Screen.height / 1.25f, 0);
        GameObject.Find("English").transform.position = new Vector3(Screen.width / 1.34f, Screen.height / 1.25f, 0);
        GameObject.Find("Language").transform.position = new Vector3(Screen.width / 2f, Screen.height / 1.15f, 0);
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
