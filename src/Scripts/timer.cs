/*
 * Runs a stopwatch on a portrait screen. Start places the display and Reset objects, then wires GO
 * to toggle the running flag and Res to stop and zero the counts. While the flag is set,
 * FixedUpdate advances hundredths, seconds and minutes and writes them to the Text as "MM : SS :
 * HH".
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class timer : MonoBehaviour
{
    int mil;
    int min;
    int sec;
    /// <summary>
    /// This field hides the UnityEngine.Time class inside the class, which is why FixedUpdate
    /// writes UnityEngine.Time in full.
    /// </summary>
    public Text Time;
    bool start;
    public Button GO;
    public Button Res;

    string text_min = string.Empty;
    string text_sec = string.Empty;
    string text_mil = string.Empty;

    void Start()
    {
        // Назначаем размеры и положения элементов
        Screen.orientation = ScreenOrientation.Portrait;
        GameObject.Find("timer").transform.position = new Vector3(Screen.width / 2, Screen.height / 2, 0);
        GameObject.Find("Reset").transform.position = new Vector3(Screen.width / 1.1f, Screen.height / 2, 0);
        Time.text = "Start";
        // Назначаем таймеру нули
        min = mil = sec = 0;
        // В ивенте вызываем функции _start_time() и Reset()
        GO.GetComponent<Button>().onClick.AddListener(delegate { _start_time(); });
        Res.GetComponent<Button>().onClick.AddListener(delegate { Reset(); });
    }
    void Reset()
    {
        // При нажатии на кнопку Reset останавливаем и обнуляем таймер
        start = false;
        // Таймеру назначаем нули
        min = mil = sec = 0;
        Time.text = "Start";
    }
    /// <summary>
    /// Each press flips the flag, so GO both starts and pauses the count; the counts are kept while
    /// paused.
    /// </summary>
    void _start_time()
    {
        // Повторное нажатие запускает или останавливает таймер
        if (!start)
        {
            // Запускает таймер
            start = true;
        }
        else if (start)
        {
            // Останавливает таймер
            start = false;
        }
    }
    void FixedUpdate()
    {
        if (start)
        {
            // Inside FixedUpdate, deltaTime is the fixed step, so a 0.02 s step adds 2 hundredths
            // per call.
            mil += (int)Math.Round(UnityEngine.Time.deltaTime * 100);
            if (mil >= 100)
            {
                // Any hundredths past 100 are dropped rather than carried.
                mil = 0;
                sec++;
            }
            if (sec == 60)
            {
                sec = 0;
                min++;
            }
            // Pads to two digits, so 7 minutes shows "07"; past 99 the field just widens.
            if (min >= 10)
            {
                text_min = Convert.ToString(min);
            }
            else
            {
                text_min = "0" + Convert.ToString(min);
            }
            if (sec >= 10)
            {
                text_sec = " : " + Convert.ToString(sec);
            }
            else
            {
                text_sec = " : 0" + Convert.ToString(sec);
            }
            if (mil >= 10)
            {
                text_mil = " : " + Convert.ToString(mil);
            }
            else
            {
                text_mil = " : 0" + Convert.ToString(mil);
            }

            // For example, 3 min, 5 s and 40 hundredths gives "03 : 05 : 40".
            Time.text = text_min + text_sec + text_mil;
        }
    }
}
