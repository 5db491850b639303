/*
 * Shows an ad prefab under the "Ad" object and removes it on the next click. Start centres "Ad" on
 * screen and caches the prefab names. Ad_function_ instantiates one of the prefabs and raises
 * is_Ad_create. Update then destroys that clone on the next mouse press, and for index 0 sets
 * Start on FromCub_In_Alg of "kub2.0".
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using TTDictionary;
using UnityEngine.SceneManagement;

/// <summary>
/// 
/// Cкрипт который вызывает рекламу перед стартом
/// 
/// </summary>
public class AdBeforeStart : MonoBehaviour
{
    public GameObject[] Ad ;
    public Vector3 position_Ad;

    private string[] name_Ad;

    private int number;
    private bool is_Ad_create;

    public int count_Ad = 2;
    void Start()
    {
        GameObject.Find("Ad").transform.position=new Vector3(Screen.width / 2, Screen.height / 2,0);
        // count_Ad must not exceed Ad.Length, or this loop throws IndexOutOfRangeException.
        name_Ad = new string[count_Ad];
        for (int i = 0; i < count_Ad; i++)
        {
            name_Ad[i] = Ad[i].name;
        }
        is_Ad_create = false;    
    }
    
    public void Ad_function_(int number_Ad)
    {
        is_Ad_create = true;
        number = number_Ad;
        Instantiate(Ad[number_Ad], GameObject.Find("Ad").transform, false);
        // The warning text goes into the third child of "Ad1(Clone)", whichever prefab index was
        // passed, so that clone must exist with at least three children.
        Transform warning = GameObject.Find("Ad1(Clone)").transform.GetChild(2);
        warning.GetComponent<Text>().text =PlayerPrefs.GetString("Warning_before_starting");
        GameObject.Find(name_Ad[number_Ad] + "(Clone)").transform.position= position_Ad;
    }

   
    void Update()
    {
        if (Input.GetMouseButtonDown(0)&&is_Ad_create)
        {
            is_Ad_create = false;
            Debug.Log(name_Ad[number]);
            // Unity names instantiated copies as the prefab name plus "(Clone)", which is how the
            // clone is found again here.
            Destroy(GameObject.Find(name_Ad[number]+"(Clone)"));   
            if(number==0)
            GameObject.Find("kub2.0").GetComponent<FromCub_In_Alg>().Start=true;
        }

    }
}
