/*
 * Locks the screen to portrait and moves "vrashenie" and "Button (setting)" to the same point near
 * the top-right corner, scaled to the screen size.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class scene_setting : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        Screen.orientation = ScreenOrientation.Portrait;
        GameObject.Find("vrashenie").transform.position =
            new Vector3(Screen.width / 1.1f, Screen.height / 1.06f, 0);
        GameObject.Find("Button (setting)").transform.position =
            new Vector3(Screen.width / 1.1f, Screen.height / 1.06f, 0);
    }
}
