using UnityEngine;

public class vrashenie : MonoBehaviour
{
    private float speed = 180f;
    // Start is called before the first frame update
    void Start()
    {
    }
    void FixedUpdate()
    {
        GameObject.Find("vrashenie").transform.Rotate(0, 0,Time.deltaTime * speed);
        GameObject.Find("palec").transform.Rotate(0, 0, Time.deltaTime * speed);
    }
}
