/*
 * Lets touch input steer the camera. Start turns "Main Camera" 90° about z and parents it under
 * the "camera" object, so later rotations of "camera" carry the main camera around it. Each frame,
 * while but is true, one finger rotates "camera" about x and z. Two fingers rotate it about y and
 * zoom by changing the field of view of the Camera on this same object.
 */
using UnityEngine;

public class Free_cam_playground : MonoBehaviour
{
	float perspectiveZoomSpeed = 0.03f;

	bool but = true;
	float speed = 7f;

	float distance = 2f;

	void Start()
	{
		GameObject.Find("Main Camera").transform.Rotate(0, 0, 90);

		GameObject.Find("Main Camera").transform.SetParent(GameObject.Find("camera").transform);
	}
	
	void Update()
	{
		
		if(but==true){

		// With one finger the drag is scaled by frame time and speed: a drag of dy = 10 at
		// deltaTime 0.02 with speed 7 tilts by -1.4° about x.
		if (Input.touchCount == 1)// движение камеры по кругу.
		{
			float dx = Input.GetTouch(0).deltaPosition.x;
			float dy = Input.GetTouch(0).deltaPosition.y;
			GameObject.Find("camera").transform.Rotate(new Vector3((-dy), 0, dx) * Time.deltaTime * speed);
		}
		if (Input.touchCount == 2)// движение камеры по кругу.
		{
			float x0 = Input.GetTouch(0).position.x;
			float y0 = Input.GetTouch(0).position.y;
			float x1 = Input.GetTouch(1).position.x;
			float y1 = Input.GetTouch(1).position.y;
			float x = 0;
			float y = 0;
			if (y0 > y1)
			{
				y = (System.Math.Abs(y0 - y1) / 2) + y1;
			}
			else
			{
				y = (System.Math.Abs(y0 - y1) / 2) + y0;
			}
			if (x0 > x1)
			{
				x = (System.Math.Abs(x0 - x1) / 2) + x1;
			}
			else
			{
				x = (System.Math.Abs(x0 - x1) / 2) + x0;
			}
			y1 = y1 - y;
			y0 = y0 - y;
			x1 = x1 - x;
			x0 = x0 - x;
			x = 0;
			y = 0;
			float dx0 = Input.GetTouch(0).deltaPosition.x;
			float dy0 = Input.GetTouch(0).deltaPosition.y;
			float dx1 = Input.GetTouch(1).deltaPosition.x;
			float dy1 = Input.GetTouch(1).deltaPosition.y;

			// The yaw adds up the x and y deltas of both fingers, so moving either finger right or
			// up turns the same way.
			GameObject.Find("camera").transform.Rotate(new Vector3(0, (-1 * (dy0 + dx0) + (-dx1 - dy1)), 0) * Time.deltaTime * speed);

			Touch touchZero = Input.GetTouch(0);
			Touch touchOne = Input.GetTouch(1);
			Vector2 touchZeroPrevPos = touchZero.position - touchZero.deltaPosition;
			Vector2 touchOnePrevPos = touchOne.position - touchOne.deltaPosition;
			float prevTouchDeltaMag = (touchZeroPrevPos - touchOnePrevPos).magnitude;
			float touchDeltaMag = (touchZero.position - touchOne.position).magnitude;

			// This is positive when the fingers move closer: 300 px apart last frame and 250 now
			// gives 50 × 0.03 = +1.5° of field of view, which zooms out.
			float deltaMagnitudeDiff = prevTouchDeltaMag - touchDeltaMag;

			GetComponent<Camera>().fieldOfView += deltaMagnitudeDiff * perspectiveZoomSpeed;
			// The clamp keeps the field of view between 20° and 100° whatever the pinch does.
			GetComponent<Camera>().fieldOfView = Mathf.Clamp(GetComponent<Camera>().fieldOfView, 20f, 100f);
		}
		}					
	}
}
