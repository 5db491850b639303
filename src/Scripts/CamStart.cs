using UnityEngine;

public class CamStart : MonoBehaviour
{
    public Light lt;
    public Vector3 Start_position;
    public Quaternion Start_rotation;
    private GameObject CenterCam;
    // Start is called before the first frame update
    void Start()
    {
        // Ниже int назчения камере и освещению НАЧАЛЬНЫХ позиций и вращений
        this.gameObject.transform.position = Start_position;
        this.gameObject.transform.rotation = Start_rotation;

        lt.transform.position = Start_position;
        lt.transform.rotation = Start_rotation;

        // Ниже мы назначаем центральному объекту (CenterCam) имя.
        CenterCam = GameObject.Find("CenterCam");
        // Делаем так чтобы цетрум нашей камеры была центральная грань "Cube_019"
        CenterCam.transform.position = GameObject.Find("Cube_019").transform.position;
        // Камера и освещение становится "Дитятей" CenterCam
        this.gameObject.transform.SetParent(CenterCam.transform);
        lt.transform.SetParent(CenterCam.transform);

        // При запуске сцены поворачиваем сцену
        GameObject.Find("TurnObject").GetComponent<TurnObject>().Turn(GameObject.Find("CenterCam"), "y", "по", 90f, 50f);
        }
}
