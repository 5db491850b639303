/*
 * Lets the player choose one of six colour materials with UI buttons and paint scene objects by
 * clicking them. Each button swaps the current material and leaves exactly one flag in
 * rotate_button set. Update uses that flag to spin the matching "Color" indicator object. While
 * the left mouse button is held and FromCub_In_Alg.Start on "kub2.0" is false, a ray from the main
 * camera through the cursor repaints whatever it hits. Four named planes only accept a restricted
 * pair of colours.
 */
using UnityEngine;
using UnityEngine.UI;
using TTDictionary;

public class CamClickOnPlane : MonoBehaviour
{
    /// <summary>
    /// Current paint material. Start sets it to Grey from NewCubCenter, and each button click
    /// replaces it.
    /// </summary>
    Material material;


    public Button White, Green, Red, Blue, Orange, Yellow;

    float Length_Ray;

    /// <summary>
    /// One flag per colour button, indexed White 0, Green 1, Red 2, Blue 3, Orange 4, Yellow 5.
    /// </summary>
    bool[] rotate_button = new bool[6];
    /// <summary>
    /// Degrees per second. It is scaled by Time.deltaTime, so at 50 fps each frame turns 5 degrees.
    /// </summary>
    float speed = 250f;
    bool Первый_запуск = true;

    // Use this for initialization
    void Start()
    {
        Length_Ray = 4.75f;
        for (int i=0; i<6; i++)
        {
            rotate_button[i] = false;
        }
        material = GameObject.Find("kub2.0").GetComponent<NewCubCenter>().Grey;
        // Every listener clears all flags before setting its own. Without that order, the
        // previously chosen indicator would keep spinning.
        White.onClick.AddListener(() =>
        {
            material = GameObject.Find("kub2.0").GetComponent<NewCubCenter>().White;
            Rotate_off();
            rotate_button[0] = true;
        });

        Green.onClick.AddListener(() =>
        {
            material = GameObject.Find("kub2.0").GetComponent<NewCubCenter>().Green;
            Rotate_off();
            rotate_button[1] = true;
        });

        Red.onClick.AddListener(() =>
        {
            material = GameObject.Find("kub2.0").GetComponent<NewCubCenter>().Red;
            Rotate_off();
            rotate_button[2] = true;
        });

        Blue.onClick.AddListener(() =>
        {
            material = GameObject.Find("kub2.0").GetComponent<NewCubCenter>().Blue;
            Rotate_off();
            rotate_button[3] = true;
        });

        Orange.onClick.AddListener(() =>
        {
            material = GameObject.Find("kub2.0").GetComponent<NewCubCenter>().Orange;
            Rotate_off();
            rotate_button[4] = true;
        });

        Yellow.onClick.AddListener(() =>
        {
            material = GameObject.Find("kub2.0").GetComponent<NewCubCenter>().Yellow;
            Rotate_off();
            rotate_button[5] = true;
        });

    }

    /// <summary>
    /// Clears every rotation flag, so at most one indicator spins at a time.
    /// </summary>
    public void Rotate_off()
    {
        for (int i=0; i<6;i++)
        {
            rotate_button[i] = false;
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Indicators are looked up by name every frame. The order of these checks does not matter
        // because at most one flag is true.
        if (rotate_button[2] == true)
        {
            GameObject.Find("Color R").transform.Rotate(0, 0, Time.deltaTime * speed);
        }
        if (rotate_button[3] == true)
        {
            GameObject.Find("Color B").transform.Rotate(0, 0, Time.deltaTime * speed);
        }
        if (rotate_button[0] == true)
        {
            GameObject.Find("Color W").transform.Rotate(0, 0, Time.deltaTime * speed);
        }
        if (rotate_button[5] == true)
        {
            GameObject.Find("Color Y").transform.Rotate(0, 0, Time.deltaTime * speed);
        }
        if (rotate_button[4] == true)
        {
            GameObject.Find("Color O").transform.Rotate(0, 0, Time.deltaTime * speed);
        }
        if (rotate_button[1] == true)
        {
            GameObject.Find("Color G").transform.Rotate(0, 0, Time.deltaTime * speed);
        }
        // Painting repeats every frame while the button is held, and is suspended while
        // FromCub_In_Alg.Start is true.
        if (Input.GetMouseButton(0) && !GameObject.Find ("kub2.0") .GetComponent <FromCub_In_Alg>().Start)
        {
            if (GameObject.Find("Canvas").GetComponent<FreeCamera>().but == true)
            {
                Length_Ray = 4.75f;
            }
            else
            {
                Length_Ray = 4.75f;
            }
            // The ray starts at the camera and passes through the cursor's screen x and y.
            Ray Luch = Camera.main.ScreenPointToRay(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 1));
            RaycastHit hit;
            // Only colliders within 4.75 units are hit, so clicks on anything farther away do
            // nothing.
            if (Physics.Raycast(Luch, out hit, Length_Ray))
            {
                    // Plane_029 and Plane_028 change only for Green or Blue; any other selected
                    // material leaves them unchanged.
                    if (hit.transform.gameObject == GameObject.Find("Plane_029"))
                    {
                        if (material == GameObject.Find("kub2.0").GetComponent<NewCubCenter>().Green || material == GameObject.Find("kub2.0").GetComponent<NewCubCenter>().Blue)
                        {
                            hit.transform.gameObject.GetComponent<Renderer>().material = material;
                        }
                    }
                    else if (hit.transform.gameObject == GameObject.Find("Plane_028"))
                    {
                        if (material == GameObject.Find("kub2.0").GetComponent<NewCubCenter>().Green || material == GameObject.Find("kub2.0").GetComponent<NewCubCenter>().Blue)
                        {
                            hit.transform.gameObject.GetComponent<Renderer>().material = material;
                        }
                    }
                    else if (hit.transform.gameObject == GameObject.Find("Plane_025"))
                    {
                        // Plane_025 and Plane_024 change only for Orange or Red.
                        if (material == GameObject.Find("kub2.0").GetComponent<NewCubCenter>().Orange || material == GameObject.Find("kub2.0").GetComponent<NewCubCenter>().Red)
                        {
                            hit.transform.gameObject.GetComponent<Renderer>().material = material;
                        }
                    }
                    else if (hit.transform.gameObject == GameObject.Find("Plane_024"))
                    {
                        if (material == GameObject.Find("kub2.0").GetComponent<NewCubCenter>().Orange || material == GameObject.Find("kub2.0").GetComponent<NewCubCenter>().Red)
                        {
                            hit.transform.gameObject.GetComponent<Renderer>().material = material;
                        }
                    }
                    else
                    {
                        // Any other hit object gets the current material, which is Grey if no
                        // button has been clicked yet.
                        hit.transform.gameObject.GetComponent<Renderer>().material = material;
                    }
            }
        }
    }
}
