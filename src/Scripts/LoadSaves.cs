/*
 * Seeds PlayerPrefs at start: First_Start stores the string defaults, and the two statistics
 * counters are read with default 0 and written back, so both keys exist before any scene reads
 * them.
 */
using Lang;
using UnityEngine;

public class LoadSaves : MonoBehaviour
{
    void Start()
    {
        Language language = new Language();
        language.First_Start();
        int varCountCollectCube = PlayerPrefs.GetInt("varCountCollectCube", 0);
        int varCountTurnSide = PlayerPrefs.GetInt("varCountTurnSide", 0);
        PlayerPrefs.SetInt("varCountCollectCube", varCountCollectCube);
        PlayerPrefs.SetInt("varCountTurnSide", varCountTurnSide);
        PlayerPrefs.Save();
    }
}
