/*
 * Attaches each coloured plane to the cube piece it belongs to, so that turning a piece moves its
 * planes with it through the transform hierarchy. SetParrent runs from Start and finds every
 * object by its exact scene name, building most names from a prefix and a two-digit suffix.
 * SetParent keeps world placement by default, so each plane stays where it is in the scene and
 * only its parent changes. Every name must exist and be active when this runs, or Find returns
 * null and the call throws.
 */
using UnityEngine;

public class SetParrentPlane : MonoBehaviour
{
    /// <summary>
    /// Reused for each piece in turn. Every block assigns it before attaching planes, so the order
    /// of the blocks does not matter.
    /// </summary>
    private Transform parrent;
    /// <summary>
    /// Joined with a two-digit suffix: Cube + "07" gives "Cube_007" and Plane + "28" gives
    /// "Plane_028".
    /// </summary>
    private string Cube = "Cube_0";
    // Для упрощения поиска Plane
    string Plane = "Plane_0";

    // Start is called before the first frame update
    void Start()
    {
        // SetParrent is public and may run again; reassigning the same parents leaves the
        // hierarchy as it was.
        SetParrent();
    }
    // Ниже плейн становится дитятей  Cube
    public void SetParrent()
    {
        // Cube_001 to Cube_006 take one plane each, Cube_007 to Cube_017 and Cube_020 take two,
        // and "Cube", Cube_018 and Cube_021 to Cube_026 take three. That is 6×1 + 12×2 + 8×3 = 54
        // planes, matching the centre, edge and corner pieces of a 3×3 cube; Cube_019 gets none.
        parrent = GameObject.Find(Cube + "01").transform;
        GameObject.Find(Plane + "28").transform.SetParent(parrent);

        parrent = GameObject.Find(Cube + "02").transform;
        GameObject.Find(Plane + "29").transform.SetParent(parrent);

        parrent = GameObject.Find(Cube + "03").transform;
        GameObject.Find(Plane + "26").transform.SetParent(parrent);

        parrent = GameObject.Find(Cube + "04").transform;
        GameObject.Find(Plane + "27").transform.SetParent(parrent);

        parrent = GameObject.Find(Cube + "05").transform;
        GameObject.Find(Plane + "25").transform.SetParent(parrent);

        parrent = GameObject.Find(Cube + "06").transform;
        GameObject.Find(Plane + "24").transform.SetParent(parrent);

        parrent = GameObject.Find(Cube + "07").transform;
        // This plane's name has no numeric suffix, so it is found by the bare name "Plane".
        GameObject.Find("Plane").transform.SetParent(parrent);
        GameObject.Find(Plane + "16").transform.SetParent(parrent);

        parrent = GameObject.Find(Cube + "08").transform;
        GameObject.Find(Plane + "23").transform.SetParent(parrent);
        GameObject.Find(Plane + "01").transform.SetParent(parrent);

        parrent = GameObject.Find(Cube + "09").transform;
        GameObject.Find(Plane + "06").transform.SetParent(parrent);
        GameObject.Find(Plane + "22").transform.SetParent(parrent);

        parrent = GameObject.Find(Cube + "10").transform;
        GameObject.Find(Plane + "21").transform.SetParent(parrent);
        GameObject.Find(Plane + "09").transform.SetParent(parrent);

        parrent = GameObject.Find(Cube + "11").transform;
        GameObject.Find(Plane + "20").transform.SetParent(parrent);
        GameObject.Find(Plane + "13").transform.SetParent(parrent);

        parrent = GameObject.Find(Cube + "12").transform;
        GameObject.Find(Plane + "12").transform.SetParent(parrent);
        GameObject.Find(Plane + "18").transform.SetParent(parrent);

        parrent = GameObject.Find(Cube + "13").transform;
        GameObject.Find(Plane + "19").transform.SetParent(parrent);
        GameObject.Find(Plane + "08").transform.SetParent(parrent);

        parrent = GameObject.Find(Cube + "14").transform;
        GameObject.Find(Plane + "02").transform.SetParent(parrent);
        GameObject.Find(Plane + "11").transform.SetParent(parrent);

        parrent = GameObject.Find(Cube + "15").transform;
        GameObject.Find(Plane + "15").transform.SetParent(parrent);
        GameObject.Find(Plane + "03").transform.SetParent(parrent);

        parrent = GameObject.Find(Cube + "16").transform;
        GameObject.Find(Plane + "14").transform.SetParent(parrent);
        GameObject.Find(Plane + "05").transform.SetParent(parrent);

        parrent = GameObject.Find(Cube + "17").transform;
        GameObject.Find(Plane + "10").transform.SetParent(parrent);
        GameObject.Find(Plane + "04").transform.SetParent(parrent);

        parrent = GameObject.Find(Cube + "20").transform;
        GameObject.Find(Plane + "17").transform.SetParent(parrent);
        GameObject.Find(Plane + "07").transform.SetParent(parrent);

        // This piece is named just "Cube" with no suffix, so it is found by that bare name.
        parrent = GameObject.Find("Cube").transform;
        GameObject.Find(Plane + "35").transform.SetParent(parrent);
        GameObject.Find(Plane + "38").transform.SetParent(parrent);
        GameObject.Find(Plane + "52").transform.SetParent(parrent);

        parrent = GameObject.Find(Cube + "18").transform;
        GameObject.Find(Plane + "44").transform.SetParent(parrent);
        GameObject.Find(Plane + "37").transform.SetParent(parrent);
        GameObject.Find(Plane + "53").transform.SetParent(parrent);

        parrent = GameObject.Find(Cube + "21").transform;
        GameObject.Find(Plane + "39").transform.SetParent(parrent);
        // Written out in full, but equal to Plane + "34".
        GameObject.Find("Plane_034").transform.SetParent(parrent);
        GameObject.Find(Plane + "49").transform.SetParent(parrent);

        parrent = GameObject.Find(Cube + "22").transform;
        GameObject.Find(Plane + "36").transform.SetParent(parrent);
        GameObject.Find(Plane + "48").transform.SetParent(parrent);
        GameObject.Find(Plane + "45").transform.SetParent(parrent);

        parrent = GameObject.Find(Cube + "23").transform;
        GameObject.Find(Plane + "31").transform.SetParent(parrent);
        GameObject.Find(Plane + "51").transform.SetParent(parrent);
        GameObject.Find(Plane + "42").transform.SetParent(parrent);

        parrent = GameObject.Find(Cube + "24").transform;
        GameObject.Find(Plane + "40").transform.SetParent(parrent);
        GameObject.Find(Plane + "33").transform.SetParent(parrent);
        GameObject.Find(Plane + "50").transform.SetParent(parrent);

        parrent = GameObject.Find(Cube + "25").transform;
        GameObject.Find(Plane + "46").transform.SetParent(parrent);
        GameObject.Find(Plane + "30").transform.SetParent(parrent);
        GameObject.Find(Plane + "43").transform.SetParent(parrent);

        parrent = GameObject.Find(Cube + "26").transform;
        GameObject.Find(Plane + "47").transform.SetParent(parrent);
        GameObject.Find(Plane + "32").transform.SetParent(parrent);
        GameObject.Find(Plane + "41").transform.SetParent(parrent);
    }
}
