/*
 * Moves this object and the light lt to the stored position and rotation, then parents the light
 * under CenterCam so it follows that object.
 */
using UnityEngine;

public class CamImput : MonoBehaviour
{
    public Light lt;

    public Vector3 position;
    public Quaternion rotation;

	public void CamTop ()
    {
        gameObject.transform.position = position;
        gameObject.transform.rotation = rotation;
        lt.transform.position = position;
        lt.transform.rotation = rotation;
        lt.transform.SetParent(GameObject.Find("CenterCam").transform);
	}
    
}
