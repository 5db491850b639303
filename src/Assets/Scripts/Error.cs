/*
 * Shows an error popup picked by index, fills its text from PlayerPrefs and places it at
 * error_position, then closes it on the next left mouse click. Error_ instantiates the prefab
 * under "Ad" and disables the start button held by CheckButtonClick on the main camera. Update
 * destroys the clone and re-enables that button. Both methods share number and is_error_create,
 * and Start must run first to cache the prefab names.
 */
using UnityEngine;
using UnityEngine.UI;
public class Error : MonoBehaviour
{
    public GameObject [] arr_error;//Массив префабов ошибок
    public int count_error = 2;//Колличество ошибок
    public Vector3 error_position;//позиция для показа ошибки
    /// <summary>
    /// Cached prefab names let the code find a clone again by name plus "(Clone)", the name Unity
    /// gives instantiated copies.
    /// </summary>
    string[] name_error;//Имя префабов
    int number;
    bool is_error_create;//Флаг создания. если был вызван 1 текст из функции, то создаётся

    private void Start()
    {
        // count_error must not exceed arr_error's length, or this loop throws.
        name_error = new string[count_error];
        for (int i = 0; i < count_error; ++i) //Получение имен префабов
        {
            name_error[i] = arr_error[i].name;
        }
        is_error_create = false;
    }

    public void Error_(int number_error)
    {
        is_error_create = true;
        number = number_error;
        Instantiate(arr_error[number_error], GameObject.Find("Ad").transform, false);
        if (number == 0)
        {
            // The clone's third child holds the Text that receives the message.
            Transform tran = GameObject.Find("err1(Clone)").transform.GetChild(2);
            tran.GetComponent<Text>().text = PlayerPrefs.GetString("Error_1");//Заполнение ошибки текстом из PlayerPrefs
        }
        else if (number == 1)
        {
            Transform tran = GameObject.Find("err2(Clone)").transform.GetChild(2);
            tran.GetComponent<Text>().text = PlayerPrefs.GetString("Error_2");//Заполнение ошибки текстом из PlayerPrefs
        }
        // Setting the world position after instantiation overrides the prefab's local placement
        // under "Ad".
        GameObject.Find(name_error[number_error] + "(Clone)").transform.position = error_position;
        Camera.main.GetComponent<CheckButtonClick>().BtnStart.GetComponent<Button>().interactable = false;
    }
    private void Update()
    {
        // The flag limits closing to the first click after a popup appears.
        if (Input.GetMouseButtonDown(0) && is_error_create == true)
        {
            is_error_create = false;
            Debug.Log(name_error[number]);
            Destroy(GameObject.Find(name_error[number] + "(Clone)"));
            Camera.main.GetComponent<CheckButtonClick>().BtnStart.GetComponent<Button>().interactable = true;
        }
    }
}
