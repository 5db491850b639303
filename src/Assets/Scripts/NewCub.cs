/*
 * Colours the 54 face planes of the cube with a solved layout and can add box colliders to them.
 * Planes are found by name: "Plane" is index 0, and the others are "Plane_0" followed by two
 * digits, from "Plane_001" to "Plane_053". Create runs from Start and can also be called from
 * outside. BoxCollider is called by NewCubCenter.Create after the cube is greyed.
 */
using TTDictionary;
using UnityEngine;

public class NewCub : MonoBehaviour
{
    public Material White;
    public Material Green;
    public Material Red;
    public Material Blue;
    public Material Orange;
    public Material Yellow;

    /// <summary>
    /// Appending an int gives names such as "Plane_028". Indices below 10 must be appended as
    /// strings like "02" to get "Plane_002".
    /// </summary>
    string Plane = "Plane_0";
    /// <summary>
    /// BoxCollider fills the 54 slots, indexed exactly like the plane names.
    /// </summary>
    GameObject[] plane = new GameObject[54];
    void Start()
    {
        Create();
    }

    public void Create()
    {
        // Each block of nine colours one face. The first plane of each block (28, 24, 29, 25, 27,
        // 26) is also the one NewCubCenter leaves coloured when it greys the rest.
        GameObject.Find(Plane + 28).GetComponent<Renderer>().material = Blue;
        GameObject.Find(Plane + 36).GetComponent<Renderer>().material = Blue;
        GameObject.Find(Plane + 19).GetComponent<Renderer>().material = Blue;
        GameObject.Find(Plane + 34).GetComponent<Renderer>().material = Blue;
        GameObject.Find(Plane + 16).GetComponent<Renderer>().material = Blue;
        GameObject.Find(Plane + 35).GetComponent<Renderer>().material = Blue;   
        GameObject.Find(Plane + 18).GetComponent<Renderer>().material = Blue; 
        GameObject.Find(Plane + 37).GetComponent<Renderer>().material = Blue;
        GameObject.Find(Plane + 17).GetComponent<Renderer>().material = Blue;

        GameObject.Find(Plane + 24).GetComponent<Renderer>().material = Red;
        GameObject.Find(Plane + 39).GetComponent<Renderer>().material = Red;
        GameObject.Find(Plane + "02").GetComponent<Renderer>().material = Red;
        GameObject.Find(Plane + 41).GetComponent<Renderer>().material = Red;
        GameObject.Find(Plane + "01").GetComponent<Renderer>().material = Red;
        GameObject.Find(Plane + 40).GetComponent<Renderer>().material = Red;
        GameObject.Find(Plane + "03").GetComponent<Renderer>().material = Red;
        GameObject.Find(Plane + 38).GetComponent<Renderer>().material = Red;
        // "Plane" has no suffix; it is index 0 in BoxCollider's numbering and belongs to the red
        // face.
        GameObject.Find("Plane").GetComponent<Renderer>().material = Red;

        GameObject.Find(Plane + 29).GetComponent<Renderer>().material = Green;
        GameObject.Find(Plane + 20).GetComponent<Renderer>().material = Green;
        GameObject.Find(Plane + 21).GetComponent<Renderer>().material = Green;
        GameObject.Find(Plane + 22).GetComponent<Renderer>().material = Green;
        GameObject.Find(Plane + 23).GetComponent<Renderer>().material = Green;
        GameObject.Find(Plane + 30).GetComponent<Renderer>().material = Green;
        GameObject.Find(Plane + 31).GetComponent<Renderer>().material = Green;
        GameObject.Find(Plane + 32).GetComponent<Renderer>().material = Green;
        GameObject.Find(Plane + 33).GetComponent<Renderer>().material = Green;

        GameObject.Find(Plane + 25).GetComponent<Renderer>().material = Orange;
        GameObject.Find(Plane + 42).GetComponent<Renderer>().material = Orange;
        GameObject.Find(Plane + 43).GetComponent<Renderer>().material = Orange;
        GameObject.Find(Plane + 44).GetComponent<Renderer>().material = Orange;
        GameObject.Find(Plane + 45).GetComponent<Renderer>().material = Orange;
        GameObject.Find(Plane + "04").GetComponent<Renderer>().material = Orange;
        GameObject.Find(Plane + "05").GetComponent<Renderer>().material = Orange;
        GameObject.Find(Plane + "06").GetComponent<Renderer>().material = Orange;
        GameObject.Find(Plane + "07").GetComponent<Renderer>().material = Orange;

        GameObject.Find(Plane + 27).GetComponent<Renderer>().material = Yellow;
        GameObject.Find(Plane + 50).GetComponent<Renderer>().material = Yellow;
        GameObject.Find(Plane + 51).GetComponent<Renderer>().material = Yellow;
        GameObject.Find(Plane + 52).GetComponent<Renderer>().material = Yellow;
        GameObject.Find(Plane + 53).GetComponent<Renderer>().material = Yellow;
        GameObject.Find(Plane + 12).GetComponent<Renderer>().material = Yellow;
        GameObject.Find(Plane + 13).GetComponent<Renderer>().material = Yellow;
        GameObject.Find(Plane + 14).GetComponent<Renderer>().material = Yellow;
        GameObject.Find(Plane + 15).GetComponent<Renderer>().material = Yellow;

        GameObject.Find(Plane + 26).GetComponent<Renderer>().material = White;
        GameObject.Find(Plane + 46).GetComponent<Renderer>().material = White;
        GameObject.Find(Plane + 47).GetComponent<Renderer>().material = White;
        GameObject.Find(Plane + 48).GetComponent<Renderer>().material = White;
        GameObject.Find(Plane + 49).GetComponent<Renderer>().material = White;
        GameObject.Find(Plane + 11).GetComponent<Renderer>().material = White;
        GameObject.Find(Plane + 10).GetComponent<Renderer>().material = White;
        GameObject.Find(Plane + "09").GetComponent<Renderer>().material = White;
        GameObject.Find(Plane + "08").GetComponent<Renderer>().material = White;
    }
    public void BoxCollider()
    {
        // i runs from 0 to 53 inclusive, which is 54 values and matches the array length.
        for (int i = 0; i <=53; i++) {
            if (i == 0)
            {
                plane[i] = GameObject.Find("Plane");
            }
            else if (i >= 1 && i <= 9)
            {
                // For example, i = 5 gives "Plane_0" + "0" + 5 = "Plane_005".
                plane[i] = GameObject.Find(Plane + "0" + i);
            }
            else if (i >= 10)
            {
                // For example, i = 10 gives "Plane_010".
                plane[i] = GameObject.Find(Plane + i);
            }
        }
        for (int i = 0; i <= 53; i++)
        {
            // Planes 26 and 27, the white and yellow ones in the first entries of Create's blocks,
            // get no collider.
            if (i == 26 || i == 27)
                continue;
            // GameObject.Find only returns active objects and otherwise gives null, so every plane
            // must be active in the scene, or AddComponent throws NullReferenceException.
            plane[i].AddComponent<UnityEngine.BoxCollider>();
        }
    }
}
