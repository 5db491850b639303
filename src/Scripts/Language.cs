/*
 * Keeps the interface strings for two languages in PlayerPrefs so that any scene can read them by
 * key. On start it loads the stored strings, falling back to English, writes them back and saves,
 * then shows two of them in this scene. Each of the two buttons wipes PlayerPrefs, fills every
 * string in its language, refreshes the scene and saves. The Russian and English fill methods each
 * end in SetPlayerPrefs, which writes the keys but leaves saving to its caller.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;
using Lang;

namespace Lang
{
    /// <summary>
    /// Needs the Russian and English buttons assigned, and objects named "Language" and "Back" that
    /// carry a Text component, because Start and One_Update_scene look them up by name.
    /// </summary>
    public class Language : MonoBehaviour
    {
        #region Объявления
        /// <summary>
        /// Кнопка русского языка
        /// </summary>
        public Button Russian;
        /// <summary>
        /// Кнопка английского языка
        /// </summary>
        public Button English;

        // Names
        private string Btn_back;
        /// <summary>
        /// Each string field mirrors the PlayerPrefs key of the same name. Other scenes read the
        /// key, not the field; for example, Statistics reads NameCountCollectCube.
        /// </summary>
        private string Btn_Collect;
        private string Error_1;
        private string Error_2;
        private string Warning_before_starting;
        private string Replay;
        private string Btn_menu_tutorial;
        private string Btn_menu_timer;
        private string Btn_menu_statistics;
        private string Btn_menu_playground;
        private string Text_Language;
        private string NameCountCollectCube;
        private string NameCountTurnSide;

        #endregion Объявления
        /// <summary>
        /// DeleteAll in both handlers clears every PlayerPrefs key, not only these strings, so
        /// counters such as varCountCollectCube read back as their defaults afterwards. The fill
        /// method then rewrites only the thirteen string keys.
        /// </summary>
        void Start()
        {
            // При запуске программы мы вызываем функции 
            // Запуск при первом запуске, указание переменноки через PlayerPrefs
            // Первоначальное обновление сцены
            First_Start();
            // Runs after First_Start so the labels show the loaded strings instead of unset
            // fields.
            One_Update_scene();

            // В этом ивенте мы передаем все PlayerPrefs на русском языке
            Russian.GetComponent<Button>().onClick.AddListener(delegate
            {
                // удаляем все записаные PlayerPrefs
                PlayerPrefs.DeleteAll();

                // Переменные получают русский перевод
                Russian_Language();

                // Обновление сцены перевода
                One_Update_scene();

                // Записываем все эти переменные в PlayerPrefs
                PlayerPrefs.Save();
            });
            // В этом ивенте мы передаем все PlayerPrefs на английском языке
            English.GetComponent<Button>().onClick.AddListener(delegate {
                // удаляем все записаные PlayerPrefs
                PlayerPrefs.DeleteAll();

                // Переменные получают английский перевод
                English_Language();

                // Обновление сцены перевода
                One_Update_scene();

                // Записываем все эти переменные в PlayerPrefs
                PlayerPrefs.Save();
            });
        }
        /// <summary>
        /// Private and reached only through the Russian button. It fills all thirteen fields, and
        /// SetPlayerPrefs writes them without saving, so the handler's Save call is what persists
        /// them.
        /// </summary>
        void Russian_Language()
        {
            Btn_back = "Меню";
            Btn_Collect = "Собрать";
            Error_1 = "Упс, кажется кубиков одного цвета у вас не ровно 9, проверьте все стороны и попробуйте снова.";
            Error_2 = "Что - то пошло не так...Кубика с такой расстановкой цветов не существует. Возможно Вы ошиблись при заполнении или ваша реальная модель не правильная";
            Warning_before_starting = "Расположите свой кубик как на экране";
            Replay = "Повторить";
            Btn_menu_tutorial = "Собрать";
            Btn_menu_timer = "Таймер";
            Btn_menu_statistics = "Статистика";
            Btn_menu_playground = "Свободный режим";
            Text_Language = "Язык";
            NameCountCollectCube = "Собрано кубиков:";
            NameCountTurnSide = "Всего поворотов:";
            SetPlayerPrefs();
        }
        /// <summary>
        /// Same steps as Russian_Language with English text, but public.
        /// </summary>
        public void English_Language()
        {
            Btn_back = "Menu";
            Btn_Collect = "Collect";
            Error_1 = "Oops, the quantity of one color squares is not equal to 9. Please, check all sides of the cube and try again";
            Error_2 = "Something goes wrong. The cube with such disposal of colors couldn't exit. Mau be you made a mistake while coloring the cube or your tangible (real) model is not correct.";
            Warning_before_starting = "Take the cube in hand, as well as on the screen";
            Replay = "Replay";
            Btn_menu_tutorial = "RubikSolver";
            Btn_menu_timer = "Timer";
            Btn_menu_statistics = "Statistics";
            Btn_menu_playground = "Playground";
            Text_Language = "Language";
            NameCountCollectCube = "Cubes collected:";
            NameCountTurnSide = "Total turned sides:";
            SetPlayerPrefs();
        }
        /// <summary>
        /// Writes every field under the key of the same name. These key strings must match the ones
        /// used by First_Start and by readers in other scenes, or a reader falls back to its own
        /// default.
        /// </summary>
        void SetPlayerPrefs()
        {
            // Записывает полученные переменные в PlayerPrefs
            PlayerPrefs.SetString("Btn_back", Btn_back);
            PlayerPrefs.SetString("Btn_Collect", Btn_Collect);
            PlayerPrefs.SetString("Error_1", Error_1);
            PlayerPrefs.SetString("Error_2", Error_2);
            PlayerPrefs.SetString("Warning_before_starting", Warning_before_starting);
            PlayerPrefs.SetString("Replay", Replay);
            PlayerPrefs.SetString("Btn_menu_tutorial", Btn_menu_tutorial);
            PlayerPrefs.SetString("Btn_menu_timer", Btn_menu_timer);
            PlayerPrefs.SetString("Btn_menu_statistics", Btn_menu_statistics);
            PlayerPrefs.SetString("Btn_menu_playground", Btn_menu_playground);
            PlayerPrefs.SetString("Text_Language", Text_Language);
            PlayerPrefs.SetString("NameCountCollectCube",NameCountCollectCube);
            PlayerPrefs.SetString("NameCountTurnSide", NameCountTurnSide);
        }
        /// <summary>
        /// Only the "Language" and "Back" labels change here; the other strings reach the screen
        /// only where other scripts read their keys. Find returns null when no active object has
        /// the name, and the GetComponent call then throws.
        /// </summary>
        void One_Update_scene()
        {
            // Обновления стоки перевода и панеле выбора языка
            GameObject.Find("Language").GetComponent<Text>().text = Text_Language;
            GameObject.Find("Back").GetComponent<Text>().text = Btn_back;
        }
        // Вызывается при запуске программы
        public void First_Start()
        {
            //Назначение переменных при первом запуске программы
            //если в памяти нет значения в PlayerPrefs, то будет имя по умолчанию 

            Btn_back = PlayerPrefs.GetString("Btn_back", "Menu");
            // Each GetString returns the stored value, or the English default given beside it when
            // the key is absent, as on first run or after DeleteAll.
            Btn_Collect = PlayerPrefs.GetString("Btn_Collect", "Collect");
            Error_1 = PlayerPrefs.GetString("Error_1", "Oops, the quantity of one color squares is not equal to 9.Please, check all sides of the cube and try again");
            Error_2 = PlayerPrefs.GetString("Error_2", "Something goes wrong. The cube with such disposal of colors couldn't exit. Mau be you made a mistake while coloring the cube or your tangible (real) model is not correct.");
            Warning_before_starting = PlayerPrefs.GetString("Warning_before_starting", "Take the cube in hand, as well as on the screen");
            Replay = PlayerPrefs.GetString("Replay", "Replay");
            Btn_menu_tutorial = PlayerPrefs.GetString("Btn_menu_tutorial", "RubikSolver");
            Btn_menu_timer = PlayerPrefs.GetString("Btn_menu_timer", "Timer");
            Btn_menu_statistics = PlayerPrefs.GetString("Btn_menu_statistics", "Statistics");
            Btn_menu_playground = PlayerPrefs.GetString("Btn_menu_playground", "Playground");
            Text_Language = PlayerPrefs.GetString("Text_Language", "Language");
            NameCountCollectCube = PlayerPrefs.GetString("NameCountCollectCube", "Cubes collected: ");
            NameCountTurnSide = PlayerPrefs.GetString("NameCountTurnSide", "Total turned sides:");
            // Writing the values back stores the defaults on first run, so later readers that pass
            // a different fallback still get these strings. Save then persists them.
            SetPlayerPrefs();
            PlayerPrefs.Save();
        }
    }
}
