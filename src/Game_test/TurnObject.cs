/*
 * Rotates a given object by a set angle over several frames. Turn stores the target, axis,
 * direction, angle and speed, clears поворот_завершен and enables this component. Update then
 * applies speed-scaled steps each frame until the accumulated angle reaches the target. The frame
 * after the flag is set, the component disables itself.
 */
using UnityEngine;

public class TurnObject : MonoBehaviour
{
    float speed;
    private string  ось_вращения= string.Empty;
    private string сторона_вращения = string.Empty;
    float rot,  currentAngle, step;
   GameObject obj;

    public bool поворот_завершен = true;

    public void Turn(
        GameObject объект,
        string ось_вращения ,
        string сторона_вращения,
        float угол, float скорость)
    {
        obj = объект;
        this.ось_вращения = ось_вращения;
        this.сторона_вращения = сторона_вращения;
        rot = угол;
        speed = скорость;
        currentAngle = 0;
        поворот_завершен = false;
        gameObject.GetComponent<TurnObject>().enabled = true;
    }

    void Update()
    {
        step = speed * Time.deltaTime;
        // fullstep is a tolerance of one hundredth of the speed: the turn finishes as soon as the
        // next step would bring the total within it of the target.
        float fullstep = speed * 0.01f;
        // If the direction is neither "по" nor "пр", nothing rotates and the flag is never set, so
        // the component keeps running.
        if (!поворот_завершен)
        {
            if (сторона_вращения =="по")
            {
                // Example: speed 90, angle 90 and frame time 0.02 give step 1.8 and fullstep 0.9.
                // At currentAngle 87.5 the sum 89.3 reaches 89.1, so the final step becomes 2.5
                // and the total lands exactly on 90.
                if (currentAngle + step >= (rot - fullstep))
                {
                    step = rot - currentAngle;
                    // Only lowercase "x", "y" and "z" are matched; any other axis value rotates
                    // around x.
                    switch (ось_вращения)
                    {
                        case "x":
                            obj.transform.Rotate(step, 0, 0);
                            break;

                        case "y":
                            obj.transform.Rotate(0, step, 0);
                            break;

                        case "z":
                            obj.transform.Rotate(0, 0, step);
                            break;
                        default:
                            obj.transform.Rotate(step, 0, 0);
                            break;
                    }

                    поворот_завершен = true;
                }
                else
                {
                    currentAngle += step;
                    switch (ось_вращения)
                    {
                        case "x":
                            obj.transform.Rotate(step, 0, 0);
                            break;

                        case "y":
                            obj.transform.Rotate(0, step, 0);
                            break;

                        case "z":
                            obj.transform.Rotate(0, 0, step);
                            break;
                        default:
                            obj.transform.Rotate(step, 0, 0);
                            break;
                    }
                }
            }
            else if (сторона_вращения == "пр")
            {
                // This is the "по" test with both sides negated, so both directions stop at the
                // same accumulated angle and differ only in the sign of each rotation.
                if (-currentAngle - step <= (-rot+ fullstep))
                {
                    step = rot - currentAngle;
                    switch (ось_вращения)
                    {
                        case "x":
                            obj.transform.Rotate(-step, 0, 0);
                            break;

                        case "y":
                            obj.transform.Rotate(0, -step, 0);
                            break;

                        case "z":
                            obj.transform.Rotate(0, 0, -step);
                            break;
                        default:
                            obj.transform.Rotate(-step, 0, 0);
                            break;
                    }

                    поворот_завершен = true;
                }
                else
                {
                    currentAngle += step;
                    switch (ось_вращения)
                    {
                        case "x":
                            obj.transform.Rotate(-step, 0, 0);
                            break;

                        case "y":
                            obj.transform.Rotate(0, -step, 0);
                            break;

                        case "z":
                            obj.transform.Rotate(0, 0, -step);
                            break;

                        default:
                            obj.transform.Rotate(-step, 0, 0);
                            break;

                    }
                }
            }
        }
        else
        {
            // Update then stops being called until Turn enables the component again.
            gameObject.GetComponent<TurnObject>().enabled = false;
            return;
        }
    }
}
