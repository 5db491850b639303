/*
 * Fills the statistics screen with two labels from the language string keys and two values from
 * the integer counters. Each read has a fallback for when its key is missing.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Statistics : MonoBehaviour
{
    public Text nameCountCollectCube;
    public Text varCountCollectCube;
    public Text nameCountTurnSide;
    public Text varCountTurnSide;

    private int CountCollectCube;

    // Start is called before the first frame update
    void Start()
    {
        //При запуске присваиваем имена значения   
        nameCountCollectCube.text=PlayerPrefs.GetString("NameCountCollectCube","Cubes collected:");
        nameCountTurnSide.text=PlayerPrefs.GetString("NameCountTurnSide","Total turned sides:");

        // Counters absent from PlayerPrefs show as 0.
        varCountCollectCube.text = Convert.ToString(PlayerPrefs.GetInt("varCountCollectCube", 0));
        varCountTurnSide.text = Convert.ToString(PlayerPrefs.GetInt("varCountTurnSide",0));
    }
    void Update()
    {
    }
}
