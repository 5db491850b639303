using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class timer : MonoBehaviour
{
    int mil;
    int min;
    int sec;
    public Text Time;
    bool start;
    public Button GO;
    public Button Res;

    string one = string.Empty;
    string two = string.Empty;
    string three = string.Empty;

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
            mil += (int)Math.Round(UnityEngine.Time.deltaTime * 100);
            if (mil >= 100)
            {
                mil = 0;
                sec++;
            }
            if (sec == 60)
            {
                sec = 0;
                min++;
            }
            if (min >= 10)
            {
                one = Convert.ToString(min);
            }
            else
            {
                one = "0" + Convert.ToString(min);
            }
            if (sec >= 10)
            {
                two = " : " + Convert.ToString(sec);
            }
            else
            {
                two = " : 0" + Convert.ToString(sec);
            }
            if (mil >= 10)
            {
                three = " : " + Convert.ToString(mil);
            }
            else
            {
                three = " : 0" + Convert.ToString(mil);
            }

            Time.text = one + two + three;
        }
    }
}
