/*
 * Counts down a per-level time limit in a UI Text, one step per second, and shows the game-over
 * panel at zero. Start picks the starting seconds from Mainmenu.levelNo and launches the countdown
 * coroutine, keeping its handle so Update can stop it once the completion object is active.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
namespace SWS
{
    public class Timer : MonoBehaviour
    {
        public static bool Abc = true;
        public Text Timetext;
        int TimeCounter;
        public GameObject overpanel, Complet;
        /// <summary>
        /// Handle of the running countdown, so Update stops exactly this coroutine.
        /// </summary>
        Coroutine Cot;
        void Start()
        {
            // Each branch sets the starting seconds for one level, e.g. level 12 starts at 150; a
            // level outside 1 to 20 leaves the count at 0, so the panel appears at once.
            if (Mainmenu.levelNo == 1)
            {
                TimeCounter = 80;
            }
            if (Mainmenu.levelNo == 2)
            {
                TimeCounter = 85;
            }
            if (Mainmenu.levelNo == 3)
            {
                TimeCounter = 85;
            }
            if (Mainmenu.levelNo == 4)
            {
                TimeCounter = 60;
            }
            if (Mainmenu.levelNo == 5)
            {
                TimeCounter = 80;
            }
            if (Mainmenu.levelNo == 6)
            {
                TimeCounter = 75;
            }
            if (Mainmenu.levelNo == 7)
            {
                TimeCounter = 75;
            }
            if (Mainmenu.levelNo == 8)
            {
                TimeCounter = 60;
            }
            if (Mainmenu.levelNo == 9)
            {
                TimeCounter = 75;
            }
            if (Mainmenu.levelNo == 10)
            {
                TimeCounter = 60;
            }
            if (Mainmenu.levelNo == 11)
            {
                TimeCounter = 100;
            }
            if (Mainmenu.levelNo == 12)
            {
                TimeCounter = 150;
            }
            if (Mainmenu.levelNo == 13)
            {
                TimeCounter = 110;
            }
            if (Mainmenu.levelNo == 14)
            {
                TimeCounter = 110;
            }
            if (Mainmenu.levelNo == 15)
            {
                TimeCounter = 100;
            }
            if (Mainmenu.levelNo == 16)
            {
                TimeCounter = 110;
            }
            if (Mainmenu.levelNo == 17)
            {
                TimeCounter = 110;
            }
            if (Mainmenu.levelNo == 18)
            {
                TimeCounter = 100;
            }
            if (Mainmenu.levelNo == 19)
            {
                TimeCounter = 100;
            }
            if (Mainmenu.levelNo == 20)
            {
                TimeCounter = 150;
            }
            Timetext.text = "" + TimeCounter;
            Cot=StartCoroutine(TimeChalao());
        }

        IEnumerator TimeChalao()
        {
            // Zero is still displayed and triggers the panel; the next decrement to -1 ends the
            // loop, so a start of 80 shows 81 values.
            while (TimeCounter >= 0)
            {
                Timetext.text = "" + TimeCounter;

                if (TimeCounter <= 0)
                {
                    overpanel.SetActive(true);
                }
                yield return new WaitForSeconds(1f);
                TimeCounter--;
            }
        }
        /// <summary>
        /// Once the completion panel is visible the countdown halts, so the game-over panel cannot
        /// follow a win.
        /// </summary>
        void Update()
        {
            if (Complet.activeInHierarchy)
            {
                StopCoroutine(Cot);
            }

        }
    }
}
