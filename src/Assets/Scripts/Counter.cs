/*
 * Shows progress as "count/Data_count" from FromCub_In_Alg on "kub2.0". The label stays empty
 * until Update_Counter runs.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

public class Counter : MonoBehaviour
{
    public Text Count;

    bool start_count;
    string left=string.Empty, right=string.Empty;

    void Start()
    {
        // Centres the label horizontally near the top: on a 1080-pixel-high screen, y is about
        // 1031.
        Count.transform.position = new Vector3(Screen.width/2f, Screen.height-Screen.height/22f, 0);
        Count.text = string.Empty;
    }

    public void Update_Counter()
    {
        left =Convert.ToString( GameObject.Find("kub2.0").GetComponent<FromCub_In_Alg>().count);
        right ="/"+ Convert.ToString(GameObject.Find("kub2.0").GetComponent<FromCub_In_Alg>().Data_count);
        Count.text = left + right;
    }
}
