/*
 * Lays out the statistics screen in portrait, placing the back button, two labels, their values
 * and the object "Точки" at fractions of the screen size. On WebGL, holding Escape loads scene 0.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class screen_stat : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        Screen.orientation = ScreenOrientation.Portrait;
        GameObject.Find("back").transform.position=new Vector3(Screen.width / 13f, Screen.height / 1.05f, 0);

        // Labels sit at x = width/2.3 and values at x = width/1.05, about 470 and 1029 on a
        // 1080-wide screen. The rows are at height/1.2 and height/1.3.
        GameObject.Find("CountCollectionCube").transform.position= new Vector3(Screen.width / 2.3f, Screen.height / 1.2f, 0);
        GameObject.Find("CountTurnSide").transform.position = new Vector3(Screen.width / 2.3f, Screen.height / 1.3f, 0);

        GameObject.Find("CollectionCube").transform.position = new Vector3(Screen.width / 1.05f, Screen.height / 1.2f, 0);
        GameObject.Find("TurnSide").transform.position = new Vector3(Screen.width / 1.05f, Screen.height / 1.3f, 0);

        GameObject.Find("Точки").transform.position= new Vector3(Screen.width / 3.2f, Screen.height / 1.35f, 0);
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
