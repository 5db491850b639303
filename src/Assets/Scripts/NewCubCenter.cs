/*
 * Greys all 54 planes, then recolours only planes 24 to 29, one per colour. Last, it asks NewCub
 * on "kub2.0" to add box colliders. CheckButtonClick.Start calls it when the second scene begins.
 */
using UnityEngine;
using System;

public class NewCubCenter : MonoBehaviour
{
    public Material White;
    public Material Green;
    public Material Red;
    public Material Blue;
    public Material Orange;
    public Material Yellow;
    public Material Grey;


    public void Create()
    {
        string Plane = "Plane_0";
        GameObject.Find("Plane").GetComponent<Renderer>().material = Grey;
        for (int i = 1; i <= 53; i++)
        {
            if (i < 10)
            {
                // For example, i = 7 gives "Plane_0" + "0" + "7" = "Plane_007".
                GameObject.Find(Plane + "0" + Convert.ToString(i)).GetComponent<Renderer>().material = Grey;
            }
            else if (i >= 10)
            {
                GameObject.Find(Plane  + Convert.ToString(i)).GetComponent<Renderer>().material = Grey;
            }
        }

        GameObject.Find(Plane + 29).GetComponent<Renderer>().material = Green;

        GameObject.Find(Plane + 24).GetComponent<Renderer>().material = Red;

        GameObject.Find(Plane + 28).GetComponent<Renderer>().material = Blue;

        GameObject.Find(Plane + 25).GetComponent<Renderer>().material = Orange;

        GameObject.Find(Plane + 27).GetComponent<Renderer>().material = Yellow;

        GameObject.Find(Plane + 26).GetComponent<Renderer>().material = White;

        // This needs a NewCub component on "kub2.0", and it runs after the colouring, so the
        // colliders are added last.
        GameObject.Find("kub2.0").GetComponent<NewCub>().BoxCollider();
    }
}
