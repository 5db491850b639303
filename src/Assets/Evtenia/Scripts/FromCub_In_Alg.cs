/*
 * Reads the colours of the 54 sticker planes of an on-screen cube into a Cub model, asks that
 * model for a list of moves, and plays the list back by turning groups of piece objects. Export
 * fills cub.storona through Color, and it must run before Sbor for the model to hold the current
 * colours. Sbor checks the input and runs the solving stages in order. When all stages succeed, it
 * swaps the colour-input UI for playback controls, calls Inicializacia and raises
 * Prepare_To_Start. Update runs a two-stage camera intro, then, while Start is true, calls Turn
 * each time TurnObject reports its turn finished. Each Turn_* method parents eight pieces to a
 * centre piece, starts a 90-degree turn and renames the pieces so later name lookups find them at
 * their new places, while TurnInvers steps back through the same list.
 */
using UnityEngine;
using Cubik;

public class FromCub_In_Alg : MonoBehaviour
{
    public Material White;
    public Material Green;
    public Material Red;
    public Material Blue;
    public Material Orange;
    public Material Yellow;
    /// <summary>
    /// Speed passed to TurnObject.Turn for every face turn. newSpeed replaces it, and because the
    /// value is passed at call time, a turn already started keeps the speed it was given.
    /// </summary>
    public float SpeedTurn = 35;
    /// <summary>
    /// Cube model that connects the steps. Export writes colour codes into its storona grids, Sbor
    /// runs its checks and stages, and Turn and TurnInvers read the resulting moves from cub.Data.
    /// </summary>
    Cub cub = new Cub();
    /// <summary>
    /// Prefix for piece names, so Cube + "21" looks up "Cube_021".
    /// </summary>
    string Cube = "Cube_0";
    /// <summary>
    /// Prepare_To_Start and Prepare2_To_Start drive the two camera stages in Update. Sbor sets the
    /// first, Update moves it to the second in the same frame, and the second is cleared once its
    /// camera turn starts.
    /// </summary>
    public bool Prepare_To_Start;
    bool Prepare2_To_Start;
    /// <summary>
    /// Set by Turn when the last move has been played. Update then opens the replay menu after the
    /// turn finishes and clears the flag.
    /// </summary>
    bool Open_Menu_replay;
    /// <summary>
    /// While true, Update calls Turn after each finished turn. In this class it is only ever set to
    /// false: by Sbor, by Turn at the end of the list and by TurnInvers.
    /// </summary>
    public bool Start;
    /// <summary>
    /// Length of the move list found by the last successful Sbor.
    /// </summary>
    public int Data_count;
    public int Counter_left;
    /// <summary>
    /// Turn and TurnInvers do nothing while this is false, which holds playback at the current num.
    /// </summary>
    public bool ButtonPlay=true;
    /// <summary>
    /// The nine pieces of the face being turned. Slots 0 to 7 are the ring, listed in order around
    /// the face, and slot 8 is the centre piece the ring is parented to. This array is separate
    /// from cub.storona, and Delete_parant reads it to undo the last grouping.
    /// </summary>
    GameObject[] storona;
    /// <summary>
    /// Set by Inicializacia to Cube_019 and its transform.
    /// </summary>
    GameObject center;
    Transform parrent;
    /// <summary>
    /// Index of the next move in cub.Data. Turn plays Data[num] and then advances it, while
    /// TurnInvers first steps it back and then undoes Data[num].
    /// </summary>
    public int num;
    /// <summary>
    /// Net number of recognised moves played, since Turn adds one and TurnInvers takes one away.
    /// Delete_parant is called only while it is at least 1, which keeps the first move from
    /// reparenting the null slots of a fresh storona array.
    /// </summary>
    public int count;
    // Export cub to alg
    public void Export()
    {
        // Looks up the 54 sticker planes by name and writes one colour code per sticker into
        // cub.storona[face][row, column]. The codes come from Color, so the centre planes
        // Plane_024 to Plane_029 must exist and carry their materials before this runs.
        Debug.Log("Запуск экспорта данных в алгоритм");
        GameObject[] PlaneArray = new GameObject[54];
        // Names are built as "Plane_0" plus a two-digit number. For example, i = 7 gives "Plane_0"
        // + "0" + "7" = "Plane_007", i = 42 gives "Plane_042", and index 0 uses the bare name
        // "Plane".
        string name = "Plane_0";
        for (int i = 0; i <= 53; i++)
        {
            if (i == 0)
            {
                PlaneArray[i] = GameObject.Find("Plane");
            }
            else if (i >= 1 && i <= 9)
            {
                PlaneArray[i] = GameObject.Find(name + "0" + System.Convert.ToString(i));
            }
            else if (i >= 10)
            {
                PlaneArray[i] = GameObject.Find(name + System.Convert.ToString(i));
            }
        }
        // Planes 0 to 23 are edge stickers, four per face, at [1,0], [1,2], [0,1] and [2,1]. These
        // lines are the only link between scene planes and model cells, so moving or renaming a
        // plane means changing its line here.
        cub.storona[2][1, 0] = Color(PlaneArray[0]);
        cub.storona[2][1, 2] = Color(PlaneArray[1]);
        cub.storona[2][0, 1] = Color(PlaneArray[2]);
        cub.storona[2][2, 1] = Color(PlaneArray[3]);

        cub.storona[4][0, 1] = Color(PlaneArray[4]);
        cub.storona[4][2, 1] = Color(PlaneArray[5]);
        cub.storona[4][1, 0] = Color(PlaneArray[6]);
        cub.storona[4][1, 2] = Color(PlaneArray[7]);

        cub.storona[0][0, 1] = Color(PlaneArray[8]);
        cub.storona[0][2, 1] = Color(PlaneArray[9]);
        cub.storona[0][1, 2] = Color(PlaneArray[10]);
        cub.storona[0][1, 0] = Color(PlaneArray[11]);

        cub.storona[5][2, 1] = Color(PlaneArray[12]);
        cub.storona[5][0, 1] = Color(PlaneArray[13]);
        cub.storona[5][1, 2] = Color(PlaneArray[14]);
        cub.storona[5][1, 0] = Color(PlaneArray[15]);

        cub.storona[3][1, 2] = Color(PlaneArray[16]);
        cub.storona[3][1, 0] = Color(PlaneArray[17]);
        cub.storona[3][2, 1] = Color(PlaneArray[18]);
        cub.storona[3][0, 1] = Color(PlaneArray[19]);

        cub.storona[1][2, 1] = Color(PlaneArray[20]);
        cub.storona[1][0, 1] = Color(PlaneArray[21]);
        cub.storona[1][1, 2] = Color(PlaneArray[22]);
        cub.storona[1][1, 0] = Color(PlaneArray[23]);

        // Planes 24 to 29 are the face centres. Color codes each plane by the centre it matches,
        // so when the six centres have distinct material text, face k's centre gets code k. For
        // example, Plane_024 goes to face 2 and returns 2, and Plane_026 goes to face 0 and
        // returns 0.
        cub.storona[2][1, 1] = Color(PlaneArray[24]);
        cub.storona[4][1, 1] = Color(PlaneArray[25]);
        cub.storona[0][1, 1] = Color(PlaneArray[26]);

        cub.storona[5][1, 1] = Color(PlaneArray[27]);
        cub.storona[3][1, 1] = Color(PlaneArray[28]);
        cub.storona[1][1, 1] = Color(PlaneArray[29]);

        // Planes 30 to 53 are corners, four per face, at [0,0], [0,2], [2,0] and [2,2].
        cub.storona[1][0, 2] = Color(PlaneArray[30]);
        cub.storona[1][2, 2] = Color(PlaneArray[31]);
        cub.storona[1][0, 0] = Color(PlaneArray[32]);
        cub.storona[1][2, 0] = Color(PlaneArray[33]);

        cub.storona[3][0, 2] = Color(PlaneArray[34]);
        cub.storona[3][2, 2] = Color(PlaneArray[35]);
        cub.storona[3][0, 0] = Color(PlaneArray[36]);
        cub.storona[3][2, 0] = Color(PlaneArray[37]);

        cub.storona[2][2, 0] = Color(PlaneArray[38]);
        cub.storona[2][0, 0] = Color(PlaneArray[39]);
        cub.storona[2][2, 2] = Color(PlaneArray[40]);
        cub.storona[2][0, 2] = Color(PlaneArray[41]);

        cub.storona[4][2, 0] = Color(PlaneArray[42]);
        cub.storona[4][0, 0] = Color(PlaneArray[43]);
        cub.storona[4][2, 2] = Color(PlaneArray[44]);
        cub.storona[4][0, 2] = Color(PlaneArray[45]);

        cub.storona[0][2, 2] = Color(PlaneArray[46]);
        cub.storona[0][2, 0] = Color(PlaneArray[47]);
        cub.storona[0][0, 2] = Color(PlaneArray[48]);
        cub.storona[0][0, 0] = Color(PlaneArray[49]);

        cub.storona[5][0, 0] = Color(PlaneArray[50]);
        cub.storona[5][0, 2] = Color(PlaneArray[51]);
        cub.storona[5][2, 0] = Color(PlaneArray[52]);
        cub.storona[5][2, 2] = Color(PlaneArray[53]);
    }
    // Узнавание цвета грани куба
    int Color(GameObject plane)
    {
        // Returns the colour code of a plane by comparing the ToString text of its material with
        // that of the six centre planes, used as a reference palette; -1 means no centre matched.
        // Whatever branch is taken, a match with Plane_026 gives 0, Plane_029 gives 1, Plane_024
        // gives 2, Plane_028 gives 3, Plane_025 gives 4 and Plane_027 gives 5. The branches differ
        // only in the order the centres are tried, which matters only when two centres share
        // material text.
        if (GameObject.Find("Plane_029").GetComponent<Renderer>().material.ToString() == Green.ToString())
        {
            // Plane_029 matches the Green field and Plane_025 the Orange field, so the centres are
            // tried in the order 026, 029, 024, 028, 025, 027.
            if (GameObject.Find("Plane_025").GetComponent<Renderer>().material.ToString() == Orange.ToString())
            {
                var green = GameObject.Find("Plane_029");
                var red = GameObject.Find("Plane_028");
                var white = GameObject.Find("Plane_026");
                var yellow = GameObject.Find("Plane_024");
                var orange = GameObject.Find("Plane_025");
                var blue = GameObject.Find("Plane_027");
                // определение белого
                if (plane.GetComponent<Renderer>().material.ToString() == white.GetComponent<Renderer>().material.ToString())
                {
                    return 0;   //white
                }
                // определение зелёного
                else if (plane.GetComponent<Renderer>().material.ToString() == green.GetComponent<Renderer>().material.ToString())
                {
                    return 1;   //green
                }
                // определение жёлтого
                else if (plane.GetComponent<Renderer>().material.ToString() == yellow.GetComponent<Renderer>().material.ToString())
                {
                    return 2;   //yellow
                }
                // определение красного
                else if (plane.GetComponent<Renderer>().material.ToString() == red.GetComponent<Renderer>().material.ToString())
                {
                    return 3;   //red
                }
                // определение оранжевого
                else if (plane.GetComponent<Renderer>().material.ToString() == orange.GetComponent<Renderer>().material.ToString())
                {
                    return 4;   //orange
                }
                // определение синего
                else if (plane.GetComponent<Renderer>().material.ToString() == blue.GetComponent<Renderer>().material.ToString())
                {
                    return 5;   //blue
                }
                // если цвет грани не определён
                // возвращать -1 
                return -1;
            }
            // Plane_029 is green and Plane_025 is not orange, so the order is 026, 029, 025, 028,
            // 024, 027; the code for each centre is unchanged.
            var green2 = GameObject.Find("Plane_029");
            var red2 = GameObject.Find("Plane_028");
            var white2 = GameObject.Find("Plane_026");
            var yellow2 = GameObject.Find("Plane_024");
            var orange2 = GameObject.Find("Plane_025");
            var blue2 = GameObject.Find("Plane_027");
            // определение белого
            if (plane.GetComponent<Renderer>().material.ToString() == white2.GetComponent<Renderer>().material.ToString())
            {
                return 0;   //white
            }
            // определение зелёного
            else if (plane.GetComponent<Renderer>().material.ToString() == green2.GetComponent<Renderer>().material.ToString())
            {
                return 1;   //green
            }
            // определение оранжевого
            else if (plane.GetComponent<Renderer>().material.ToString() == orange2.GetComponent<Renderer>().material.ToString())
            {
                return 4;   //orange
            }
            // определение красного
            else if (plane.GetComponent<Renderer>().material.ToString() == red2.GetComponent<Renderer>().material.ToString())
            {
                return 3;   //red
            }
            // определение жёлтого
            else if (plane.GetComponent<Renderer>().material.ToString() == yellow2.GetComponent<Renderer>().material.ToString())
            {
                return 2;   //yellow
            }
            // определение синего
            else if (plane.GetComponent<Renderer>().material.ToString() == blue2.GetComponent<Renderer>().material.ToString())
            {
                return 5;   //blue
            }
            // если цвет грани не определён
            // возвращать -1 
            return -1;
        }
        else
        {
            // Plane_029 is not green and Plane_025 is orange. The local names differ from the
            // codes returned, but each code still follows the centre matched, tried in the order
            // 026, 028, 024, 029, 025, 027.
            if (GameObject.Find("Plane_025").GetComponent<Renderer>().material.ToString() == Orange.ToString())
            {
                var red = GameObject.Find("Plane_029");
                var orange = GameObject.Find("Plane_028");
                var white = GameObject.Find("Plane_026");
                var green = GameObject.Find("Plane_024");
                var yellow = GameObject.Find("Plane_025");
                var blue = GameObject.Find("Plane_027");
                // определение белого
                if (plane.GetComponent<Renderer>().material.ToString() == white.GetComponent<Renderer>().material.ToString())
                {
                    return 0;   //white
                }
                // определение красного
                else if (plane.GetComponent<Renderer>().material.ToString() == orange.GetComponent<Renderer>().material.ToString())
                {
                    return 3;   //red
                }
                // определение жёлтого
                else if (plane.GetComponent<Renderer>().material.ToString() == green.GetComponent<Renderer>().material.ToString())
                {
                    return 2;   //yellow
                }
                // определение зелёного
                else if (plane.GetComponent<Renderer>().material.ToString() == red.GetComponent<Renderer>().material.ToString())
                {
                    return 1;   //green
                }
                // определение оранжевого
                else if (plane.GetComponent<Renderer>().material.ToString() == yellow.GetComponent<Renderer>().material.ToString())
                {
                    return 4;   //orange
                }
                // определение синего
                else if (plane.GetComponent<Renderer>().material.ToString() == blue.GetComponent<Renderer>().material.ToString())
                {
                    return 5;   //blue
                }
                // если цвет грани не определён
                // возвращать -1 
                return -1;
            }
            // Neither material test holds, so the order is 026, 028, 025, 029, 024, 027, with the
            // same codes per centre.
            var red2 = GameObject.Find("Plane_028");
            var orange2 = GameObject.Find("Plane_029");
            var white2 = GameObject.Find("Plane_026");
            var green2 = GameObject.Find("Plane_024");
            var yellow2 = GameObject.Find("Plane_025");
            var blue2 = GameObject.Find("Plane_027");

            // определение белого
            if (plane.GetComponent<Renderer>().material.ToString() == white2.GetComponent<Renderer>().material.ToString())
            {
                return 0;   //white
            }
            // определение красного
            else if (plane.GetComponent<Renderer>().material.ToString() == red2.GetComponent<Renderer>().material.ToString())
            {
                return 3;   //red
            }
            // определение оранжевого
            else if (plane.GetComponent<Renderer>().material.ToString() == yellow2.GetComponent<Renderer>().material.ToString())
            {
                return 4;   //orange
            }
            // определение зелёного
            else if (plane.GetComponent<Renderer>().material.ToString() == orange2.GetComponent<Renderer>().material.ToString())
            {
                return 1;   //green
            }
            // определение жёлтого
            else if (plane.GetComponent<Renderer>().material.ToString() == green2.GetComponent<Renderer>().material.ToString())
            {
                return 2;   //yellow
            }
            // определение синего
            else if (plane.GetComponent<Renderer>().material.ToString() == blue2.GetComponent<Renderer>().material.ToString())
            {
                return 5;   //blue
            }
            // если цвет грани не определён
            // возвращать -1 
            return -1;
        }
    }
    // Get Data с алгоритма
    public void Sbor()
    {
        // Validates the colours read by Export, runs the solving stages and, when all succeed,
        // switches the scene from colour input to playback. num is reset first so a later playback
        // starts from the first move.
        num = 0;
        // проверка количестувета одного цвета
        if (cub.proverka_vvoda())
        {
            // Cleared only after the input check passes, so the list left by the stages below is
            // what Turn and TurnInvers play.
            cub.Data.Clear();
            // The stages run in a fixed order, and each runs only if the one before returned true.
            // The first false shows Error_(1), Prepare_To_Start stays unset and no playback
            // starts.
            if (cub.Krest_White())
            {
                if (cub.Side_first())
                {
                    if (cub.White_side())
                    {
                        if (cub.Two_line())
                        {
                            if (cub.Krest_Yellow())
                            {
                                if (cub.Yellow_side())
                                {
                                    if (cub.Yellow_side_on_side())
                                    {
                                        if (cub.Yellow_side_on_angle())
                                        {
                                            //достаём инструкции для поворотов из листа
                                            Debug.Log("coбран куб");
                                            // Data_count keeps the length of the move list, while
                                            // playback itself compares num with cub.Data.Count.
                                            Data_count = cub.Data.Count;
                                            // The input UI is put away from here on. Rotate_off is
                                            // called on CamClickOnPlane, and the start button is
                                            // made non-interactive and given alpha 0 so it is
                                            // drawn invisible.
                                            Camera.main.GetComponent<CamClickOnPlane>().Rotate_off();
                                            Camera.main.GetComponent<CheckButtonClick>().BtnStart.GetComponent<UnityEngine.UI.Button>().interactable = false;
                                            Color color = Camera.main.GetComponent<CheckButtonClick>().BtnStart.GetComponent<UnityEngine.UI.Button>().GetComponent<UnityEngine.UI.Image>().color;
                                            color.a = 0;
                                            Camera.main.GetComponent<CheckButtonClick>().BtnStart.GetComponent<UnityEngine.UI.Button>().GetComponent<UnityEngine.UI.Image>().color = color;


                                            // The six colour buttons are disabled here and then
                                            // moved off-screen.
                                            Camera.main.GetComponent<CamClickOnPlane>().White.GetComponent<UnityEngine.UI.Button>().interactable = false;
                                            Camera.main.GetComponent<CamClickOnPlane>().Green.GetComponent<UnityEngine.UI.Button>().interactable = false;
                                            Camera.main.GetComponent<CamClickOnPlane>().Yellow.GetComponent<UnityEngine.UI.Button>().interactable = false;
                                            Camera.main.GetComponent<CamClickOnPlane>().Blue.GetComponent<UnityEngine.UI.Button>().interactable = false;
                                            Camera.main.GetComponent<CamClickOnPlane>().Red.GetComponent<UnityEngine.UI.Button>().interactable = false;
                                            Camera.main.GetComponent<CamClickOnPlane>().Orange.GetComponent<UnityEngine.UI.Button>().interactable = false;


                                            // A y of -1000 places each button far outside the
                                            // screen, hiding it without deactivating the object.
                                            Camera.main.GetComponent<CamClickOnPlane>().White.transform.position = new Vector3(0, -1000, 0);
                                            Camera.main.GetComponent<CamClickOnPlane>().Green.transform.position = new Vector3(0, -1000, 0);
                                            Camera.main.GetComponent<CamClickOnPlane>().Yellow.transform.position = new Vector3(0, -1000, 0);
                                            Camera.main.GetComponent<CamClickOnPlane>().Blue.transform.position = new Vector3(0, -1000, 0);
                                            Camera.main.GetComponent<CamClickOnPlane>().Red.transform.position = new Vector3(0, -1000, 0);
                                            Camera.main.GetComponent<CamClickOnPlane>().Orange.transform.position = new Vector3(0, -1000, 0);

                                            // Playback controls are placed from Screen.width and
                                            // Screen.height. On a 1080×1920 screen, Stop goes to
                                            // (540, 320), Back to about (308.6, 320), Next to
                                            // about (771.4, 320) and the Slider to (540, 96),
                                            // while Play is moved up to y = 1000.
                                            GameObject.Find("Play").transform.position = new Vector3(0, 1000, 0);
                                            GameObject.Find("Stop").transform.position = new Vector3(Screen.width / 2, Screen.height / 6f, 0);
                                            GameObject.Find("Back").transform.position = new Vector3(Screen.width / 3.5f, Screen.height / 6f, 0);
                                            GameObject.Find("Next").transform.position = new Vector3(Screen.width - Screen.width / 3.5f, Screen.height / 6f, 0);
                                            GameObject.Find("Slider").transform.position = new Vector3(Screen.width / 2, Screen.height / 20f, 0);
                                            // Stop is made clickable again, and Stop, Next and
                                            // Back get their image alpha raised so they are drawn.
                                            GameObject.Find("Canvas").GetComponent<Pause>().Stop.GetComponent<UnityEngine.UI.Button>().interactable = true;


                                            color = GameObject.Find("Canvas").GetComponent<Pause>().Stop.GetComponent<UnityEngine.UI.Image>().color;
                                            color.a = 255;
                                            GameObject.Find("Canvas").GetComponent<Pause>().Stop.GetComponent<UnityEngine.UI.Image>().color = color;


                                            color = GameObject.Find("Canvas").GetComponent<Pause>().Next.GetComponent<UnityEngine.UI.Image>().color;
                                            color.a = 255;
                                            GameObject.Find("Canvas").GetComponent<Pause>().Next.GetComponent<UnityEngine.UI.Image>().color = color;

                                            color = GameObject.Find("Canvas").GetComponent<Pause>().Back.GetComponent<UnityEngine.UI.Image>().color;
                                            color.a = 255;
                                            GameObject.Find("Canvas").GetComponent<Pause>().Back.GetComponent<UnityEngine.UI.Image>().color = color;
                                            


                                            // Must run before any Turn_* call, because those write
                                            // into the storona array it creates.
                                            Inicializacia();
                                            // Start is cleared, so Update's camera stages run
                                            // first and moves are played only once Start becomes
                                            // true again.
                                            Prepare_To_Start = true;
                                            Start = false;
                                        }
                                        else
                                        {
                                            GameObject.Find("Canvas").GetComponent<Error>().Error_(1);
                                            Debug.Log("Куб не собрался");
                                        }
                                    }
                                    else
                                    {
                                        GameObject.Find("Canvas").GetComponent<Error>().Error_(1);
                                        Debug.Log("Куб не собрался");
                                    }
                                }
                                else
                                {
                                    GameObject.Find("Canvas").GetComponent<Error>().Error_(1);
                                    Debug.Log("Куб не собрался");
                                }
                            }
                            else
                            {
                                GameObject.Find("Canvas").GetComponent<Error>().Error_(1);
                                Debug.Log("Куб не собрался");
                            }
                        }
                        else
                        {
                            GameObject.Find("Canvas").GetComponent<Error>().Error_(1);
                            Debug.Log("Куб не собрался");
                        }
                    }
                    else
                    {
                        GameObject.Find("Canvas").GetComponent<Error>().Error_(1);
                        Debug.Log("Куб не собрался");
                    }
                }
                else
                {
                    GameObject.Find("Canvas").GetComponent<Error>().Error_(1);
                    Debug.Log("Куб не собрался");
                }
            }
            else
            {
                GameObject.Find("Canvas").GetComponent<Error>().Error_(1);
                Debug.Log("Куб не собрался");
            }
      }
        else
        {
            // The input check failed, so no stage runs, cub.Data keeps its previous contents and
            // Error_(0) is shown instead of Error_(1).
            Debug.Log("Количество цветов больше или меньше 9, Сбор не возможен");
            GameObject.Find("Canvas").GetComponent<Error>().Error_(0);
        }
    }
    // подготовка к проигрыванию аформатов и поиск кубов
    void Inicializacia()
    {
        // A fresh nine-slot array whose slots stay null until the first Turn_* call fills them.
        storona = new GameObject[9];
        // Cube_019 must exist in the scene, or reading its transform throws.
        center = GameObject.Find("Cube_019");
        parrent = center.transform;
        num = 0;
    }
    // Повороты куба нужные для игры
    // Фишка в том чтобы в год грани присваивались кубы,
    // Когда все кубы присвоены, делаем центральный куб грани родителем остальных кубов
    // После присваивании групе кубов поворачиваем всё вместе на 90 градусов
    // Удаляем родительный обьект
    // возвращаем как было
    void Turn_W(string turn)
    {
        // Turn_W gathers its face by the pieces' current names, with the ring in order around the
        // face and the centre Cube_003 last. Swap_Name shifts names two slots per quarter turn, so
        // a wrong ring order would give pieces the names of places they did not move to.
        storona[0] = GameObject.Find(Cube + "21");
        storona[1] = GameObject.Find(Cube + "13");
        storona[2] = GameObject.Find(Cube + "22");
        storona[3] = GameObject.Find(Cube + "17");
        storona[4] = GameObject.Find(Cube + "25");
        storona[5] = GameObject.Find(Cube + "10");
        storona[6] = GameObject.Find(Cube + "26");
        storona[7] = GameObject.Find(Cube + "14");
        storona[8] = GameObject.Find(Cube + "03");
        // Only the eight ring pieces are reparented. The centre keeps its own parent and carries
        // them when TurnObject rotates it.
        for (int i = 0; i < 8; i++)
        {
            storona[i].transform.SetParent(storona[8].transform);
        }
        // For this face "по" is passed to TurnObject as "пр" and the other way round, while the
        // renaming uses the move's own direction. Any other direction string leaves the group
        // parented, unturned and with unchanged names.
        if(turn== "по")
        {
            // Asks for 90 degrees about "x" at SpeedTurn. Update and Turn wait for
            // поворот_завершен before the next move.
            GameObject.Find("TurnObject").GetComponent<TurnObject>().Turn(storona[8], "x", "пр", 90, SpeedTurn);
            // Renaming happens right away, not when the animation ends, so later name lookups
            // already return the pieces by their target places.
            Swap_Name("по");
        }
        else if (turn == "пр")
        {
            GameObject.Find("TurnObject").GetComponent<TurnObject>().Turn(storona[8], "x", "по", 90, SpeedTurn);
            Swap_Name("пр");
        }
    }
    void Turn_G(string turn)
    {
        // Turn_G follows the same pattern with centre Cube_002, and it also swaps the direction
        // passed to TurnObject.
        storona[0] = GameObject.Find(Cube + "26");
        storona[1] = GameObject.Find(Cube + "10");
        storona[2] = GameObject.Find(Cube + "25");
        storona[3] = GameObject.Find(Cube + "09");
        storona[4] = GameObject.Find(Cube + "23");
        storona[5] = GameObject.Find(Cube + "11");
        storona[6] = GameObject.Find(Cube + "24");
        storona[7] = GameObject.Find(Cube + "08");
        storona[8] = GameObject.Find(Cube + "02");
        for (int i = 0; i < 8; i++)
        {
            storona[i].transform.SetParent(storona[8].transform);
        }
        if (turn== "по")
        {
            GameObject.Find("TurnObject").GetComponent<TurnObject>().Turn(storona[8], "x", "пр", 90, SpeedTurn);
            Swap_Name("по");
        }
        else if (turn == "пр")
        {
            GameObject.Find("TurnObject").GetComponent<TurnObject>().Turn(storona[8], "x", "по", 90, SpeedTurn);
            Swap_Name("пр");
        }
    }
    void Turn_R(string turn)
    {
        storona[0] = GameObject.Find(Cube + "21");
        storona[1] = GameObject.Find(Cube + "14");
        storona[2] = GameObject.Find(Cube + "26");
        storona[3] = GameObject.Find(Cube + "08");
        storona[4] = GameObject.Find(Cube + "24");
        storona[5] = GameObject.Find(Cube + "15");
        // This slot uses the bare name "Cube". Swap_Name can hand that name to another piece, and
        // later lookups of "Cube" then follow it.
        storona[6] = GameObject.Find("Cube");
        storona[7] = GameObject.Find(Cube + "07");
        storona[8] = GameObject.Find(Cube + "06");
        for (int i = 0; i < 8; i++)
        {
            storona[i].transform.SetParent(storona[8].transform);
        }
        if (turn == "по")
        {
            // Turn_R also sends TurnObject the opposite direction string.
            GameObject.Find("TurnObject").GetComponent<TurnObject>().Turn(storona[8], "x", "пр", 90, SpeedTurn);
            Swap_Name("по");
        }
        else if (turn == "пр")
        {
            GameObject.Find("TurnObject").GetComponent<TurnObject>().Turn(storona[8], "x", "по", 90, SpeedTurn);
            Swap_Name("пр");
        }
    }
    void Turn_B(string turn)
    {
        storona[0] = GameObject.Find(Cube + "22");
        storona[1] = GameObject.Find(Cube + "13");
        storona[2] = GameObject.Find(Cube + "21");
        storona[3] = GameObject.Find(Cube + "07");
        storona[4] = GameObject.Find("Cube");
        storona[5] = GameObject.Find(Cube + "12");
        storona[6] = GameObject.Find(Cube + "18");
        storona[7] = GameObject.Find(Cube + "20");
        storona[8] = GameObject.Find(Cube + "01");
        for (int i = 0; i < 8; i++)
        {
            storona[i].transform.SetParent(storona[8].transform);
        }
        if (turn == "по")
        {
            // Turn_B, Turn_O and Turn_Y pass the move's direction to TurnObject unchanged, unlike
            // Turn_W, Turn_G and Turn_R.
            GameObject.Find("TurnObject").GetComponent<TurnObject>().Turn(storona[8], "x", "по", 90, SpeedTurn);
            Swap_Name("по");
        }
        else if (turn == "пр")
        {
            GameObject.Find("TurnObject").GetComponent<TurnObject>().Turn(storona[8], "x", "пр", 90, SpeedTurn);
            Swap_Name("пр");
        }
    }
    void Turn_O(string turn)
    {
        // Turn_O's ring surrounds centre Cube_005.
        storona[0] = GameObject.Find(Cube + "25");
        storona[1] = GameObject.Find(Cube + "17");
        storona[2] = GameObject.Find(Cube + "22");
        storona[3] = GameObject.Find(Cube + "20");
        storona[4] = GameObject.Find(Cube + "18");
        storona[5] = GameObject.Find(Cube + "16");
        storona[6] = GameObject.Find(Cube + "23");
        storona[7] = GameObject.Find(Cube + "09");
        storona[8] = GameObject.Find(Cube + "05");
        for (int i = 0; i < 8; i++)
        {
            storona[i].transform.SetParent(storona[8].transform);
        }
        if (turn == "по")
        {
            GameObject.Find("TurnObject").GetComponent<TurnObject>().Turn(storona[8], "x", "по", 90, SpeedTurn);
            Swap_Name("по");
        }
        else if (turn == "пр")
        {
            GameObject.Find("TurnObject").GetComponent<TurnObject>().Turn(storona[8], "x", "пр", 90, SpeedTurn);
            Swap_Name("пр");
        }
    }
    void Turn_Y(string turn)
    {
        // Turn_Y's ring surrounds centre Cube_004 and includes the piece currently named "Cube".
        storona[0] = GameObject.Find(Cube + "24");
        storona[1] = GameObject.Find(Cube + "11");
        storona[2] = GameObject.Find(Cube + "23");
        storona[3] = GameObject.Find(Cube + "16");
        storona[4] = GameObject.Find(Cube + "18");
        storona[5] = GameObject.Find(Cube + "12");
        storona[6] = GameObject.Find("Cube");
        storona[7] = GameObject.Find(Cube + "15");
        storona[8] = GameObject.Find(Cube + "04");
        for (int i = 0; i < 8; i++)
        {
            storona[i].transform.SetParent(storona[8].transform);
        }
        if (turn == "по")
        {
            GameObject.Find("TurnObject").GetComponent<TurnObject>().Turn(storona[8], "x", "по", 90, SpeedTurn);
            Swap_Name("по");
        }
        else if (turn == "пр")
        {
            GameObject.Find("TurnObject").GetComponent<TurnObject>().Turn(storona[8], "x", "пр", 90, SpeedTurn);
            Swap_Name("пр");
        }
    }
    // Смена имен обьектов в соответствии с их новой позицией в пространстве
    void Swap_Name( string turn = "по")
    {
        // Rotates names around the ring by two slots, matching a quarter turn; the centre in slot
        // 8 keeps its name. With Turn_W's pieces and "по", the piece named Cube_021 becomes
        // Cube_022, Cube_022 becomes Cube_025, Cube_025 becomes Cube_026 and Cube_026 becomes
        // Cube_021. The odd slots cycle the same way.
        if (turn == "по")
        {
            string temp = storona[0].name;
            storona[0].name = storona[2].name;
            storona[2].name = storona[4].name;
            storona[4].name = storona[6].name;
            storona[6].name = temp;
            temp = storona[1].name;
            storona[1].name = storona[3].name;
            storona[3].name = storona[5].name;
            storona[5].name = storona[7].name;
            storona[7].name = temp;
        }
        else if (turn == "пр")
        {
            // The reverse cycle gives each piece the name from two slots back, so "пр" undoes "по"
            // exactly and TurnInvers can restore the names by turning the other way.
            string temp = storona[0].name;
            storona[0].name = storona[6].name;
            storona[6].name = storona[4].name;
            storona[4].name = storona[2].name;
            storona[2].name = temp;
            temp = storona[1].name;
            storona[1].name = storona[7].name;
            storona[7].name = storona[5].name;
            storona[5].name = storona[3].name;
            storona[3].name = temp;
        }
    }
    // Убираем родительный обьект
    void Delete_parant(ref GameObject[] storona)
    {
        // Puts all nine pieces of the last group, centre included, under kub2.0, so the next face
        // can take pieces without a previous centre still owning them. kub2.0 must exist and every
        // slot must be filled.
        Transform cub = GameObject.Find("kub2.0").transform;
        for (int i = 0; i < 9; i++)
        {
            storona[i].transform.SetParent(cub);
        }
    }
    // Change speed rotate
    public void newSpeed(float newspeed)
    {
        // Only turns started after this call use the new speed.
        SpeedTurn = newspeed;
    }
    private void Update()
    {
        // At most one of these three stage blocks runs per frame, and the playback check at the
        // end runs independently of them.
        if (Prepare_To_Start)
        {
            // The camera rig is reset: "camera" is straightened, Main Camera and the light are
            // chained under it, and the main camera is placed at (0, 7, 0).
            GameObject.Find("camera").transform.rotation = Quaternion.identity;
            GameObject.Find("Main Camera").transform.SetParent(GameObject.Find("camera").transform);
            GameObject.Find("Directional Light").transform.SetParent(GameObject.Find("Main Camera").transform);

            Camera.main.transform.position = new Vector3(0, 7, 0);
            Camera.main.transform.rotation = new Quaternion(90, 0, 0, 90);

            GameObject.Find("Canvas").GetComponent<FreeCamera>().Obj_transform_positionON();
            GameObject.Find("Canvas").GetComponent<FreeCamera>().Anim_activ_knopkiON = true;

            GameObject.Find("Main Camera").transform.SetParent(GameObject.Find("camera").transform);
            // In the first intro stage the rig turns 45 degrees about "z" at speed 40, and the
            // next stage starts only once TurnObject reports the turn finished.
            GameObject.Find("TurnObject").GetComponent<TurnObject>().Turn(GameObject.Find("camera"), "z", "пр", 45, 40);

            // Handing over to Prepare2_To_Start in the same frame keeps this stage from running
            // twice.
            Prepare_To_Start = false;
            Prepare2_To_Start = true;
        
        }
        else if (Prepare2_To_Start && GameObject.Find("TurnObject").GetComponent<TurnObject>().поворот_завершен)
        {
           // The second stage calls Ad_function_(0) on the canvas and turns the rig 45 degrees
           // about "x".
           GameObject.Find("Canvas").GetComponent<AdBeforeStart>().Ad_function_(0);

            GameObject.Find("TurnObject").GetComponent<TurnObject>().Turn(GameObject.Find("camera"), "x", "по", 45, 40);
            Prepare2_To_Start = false;
        }
        else if (Open_Menu_replay && !Start && GameObject.Find("TurnObject").GetComponent<TurnObject>().поворот_завершен)
        {



            // The stored varCountCollectCube counter is raised by one and saved before the replay
            // menu opens. PlayerPrefs.GetInt gives 0 for a missing key, so the first finish stores
            // 1.
            int varCountCollectCube = PlayerPrefs.GetInt("varCountCollectCube");
            varCountCollectCube++;
            PlayerPrefs.SetInt("varCountCollectCube", varCountCollectCube);
            PlayerPrefs.Save();



            GameObject.Find("Canvas").GetComponent<Replay>().Open_menu_Replay();
            
            Open_Menu_replay = false;
        }
        // Turn is called only after TurnObject reports поворот_завершен, so moves are played one
        // per finished turn.
        if (Start && GameObject.Find("TurnObject").GetComponent<TurnObject>().поворот_завершен)
        {
            Turn();

        }

    }
    // Romove parent
    // Запуск повторения аформата
    public void Turn()
    {
        // Plays the next move, cub.Data[num]. Each entry is a face letter, W, G, R, B, O or Y,
        // followed by "по" or "пр".
        if (Start)
        {
            // The previous turn must be finished, a move must remain and ButtonPlay must be true;
            // otherwise nothing moves on this call.
            if (GameObject.Find("TurnObject").GetComponent<TurnObject>().поворот_завершен && num < cub.Data.Count && ButtonPlay)
            {


                // Every move played, forwards or backwards, adds one to the saved varCountTurnSide
                // counter.
                int varCountTurnSide= PlayerPrefs.GetInt("varCountTurnSide");
                varCountTurnSide++;
                PlayerPrefs.SetInt("varCountTurnSide", varCountTurnSide);
                PlayerPrefs.Save();





                // The previous group is released before the next face takes its pieces.
                if (count >= 1)
                {
                    Delete_parant(ref storona);
                }
                // An entry matching none of the twelve strings turns nothing and leaves count
                // alone, but num still advances past it and the counter is refreshed.
                if (cub.Data[num] == "Wпо")
                {
                    Turn_W("по");
                    count++;
                }
                else if (cub.Data[num] == "Wпр")
                {
                    Turn_W("пр");
                    count++;

                }
                else if (cub.Data[num] == "Gпо")
                {
                    Turn_G("по");
                    count++;
                }
                else if (cub.Data[num] == "Gпр")
                {
                    Turn_G("пр");
                    count++;

                }
                else if (cub.Data[num] == "Rпо")
                {
                    Turn_R("по");
                    count++;
                }
                else if (cub.Data[num] == "Rпр")
                {
                    Turn_R("пр");
                    count++;

                }
                else if (cub.Data[num] == "Bпо")
                {
                    Turn_B("по");
                    count++;
                }
                else if (cub.Data[num] == "Bпр")
                {
                    Turn_B("пр");
                    count++;

                }
                else if (cub.Data[num] == "Oпо")
                {
                    Turn_O("по");
                    count++;
                }
                else if (cub.Data[num] == "Oпр")
                {
                    Turn_O("пр");
                    count++;

                }
                else if (cub.Data[num] == "Yпо")
                {
                    Turn_Y("по");
                    count++;
                }
                else if (cub.Data[num] == "Yпр")
                {
                    Turn_Y("пр");
                    count++;

                }
                GameObject.Find("Canvas").GetComponent<Counter>().Update_Counter();
                num++;
            }
            // This runs even when the guard above failed, so with an empty move list the first
            // call ends playback at once and raises Open_Menu_replay. For example, Data = ["Wпо",
            // "Gпр"] plays Turn_W("по"), then after that turn finishes Turn_G("пр"), and leaves
            // num at 2, which ends playback here.
            if (num >= cub.Data.Count)
            {
                Start = false;
                Open_Menu_replay = true;
            }
        }
    }
    // Romove parent
    // Запуск повторения аформата в обратную сторону
    public void TurnInvers()
    {
        // Steps back one move: num is lowered first and Data[num] is undone by turning the same
        // face the other way, which also restores the names. num must be at least 1 when the guard
        // passes, because the entry is read after the decrement.
        if (Start)
        {
            // Unlike Turn, the guard accepts num equal to Data.Count, so the last played move can
            // be undone while Start is still true.
            if (GameObject.Find("TurnObject").GetComponent<TurnObject>().поворот_завершен && num <= cub.Data.Count && ButtonPlay)
            {


                int varCountTurnSide = PlayerPrefs.GetInt("varCountTurnSide");
                varCountTurnSide++;
                PlayerPrefs.SetInt("varCountTurnSide", varCountTurnSide);
                PlayerPrefs.Save();





                if (count >= 1)
                {
                    Delete_parant(ref storona);
                }
                num--;
                Debug.Log(cub.Data[num]);
                // Each face is turned with the opposite direction string, and count drops by one
                // for a recognised entry.
                if (cub.Data[num] == "Wпо")
                {
                    Turn_W("пр");
                    count--;
                }
                else if (cub.Data[num] == "Wпр")
                {
                    Turn_W("по");
                    count--;

                }
                else if (cub.Data[num] == "Gпо")
                {
                    Turn_G("пр");
                    count--;
                }
                else if (cub.Data[num] == "Gпр")
                {
                    Turn_G("по");
                    count--;

                }
                else if (cub.Data[num] == "Rпо")
                {
                    Turn_R("пр");
                    count--;
                }
                else if (cub.Data[num] == "Rпр")
                {
                    Turn_R("по");
                    count--;

                }
                else if (cub.Data[num] == "Bпо")
                {
                    Turn_B("пр");
                    count--;
                }
                else if (cub.Data[num] == "Bпр")
                {
                    Turn_B("по");
                    count--;

                }
                else if (cub.Data[num] == "Oпо")
                {
                    Turn_O("пр");
                    count--;
                }
                else if (cub.Data[num] == "Oпр")
                {
                    Turn_O("по");
                    count--;

                }
                else if (cub.Data[num] == "Yпо")
                {
                    Turn_Y("пр");
                    count--;
                }
                else if (cub.Data[num] == "Yпр")
                {
                    Turn_Y("по");
                    count--;
                }
                GameObject.Find("Canvas").GetComponent<Counter>().Update_Counter();

            }
            // After a step back num is below Data.Count, so this can only end playback when the
            // guarded block was skipped.
            if (num >= cub.Data.Count)
            {
                Start = false;
            }
        }
    }
}
