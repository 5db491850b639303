/*
 * Locks portrait orientation and places "SwitchMain" and "back" near the top-right and top-left
 * corners at start.
 */
using UnityEngine;
using UnityEngine.UI;

public class screen : MonoBehaviour
{
    void Start()
    {
        Screen.orientation = ScreenOrientation.Portrait;
        GameObject.Find("SwitchMain").transform.position = new Vector3(Screen.width / 1.05f, Screen.height / 1.05f, 0);
        GameObject.Find("back").transform.position = new Vector3(Screen.width / 13f, Screen.height / 1.05f, 0);
    }
}
