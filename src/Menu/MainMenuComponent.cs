using UnityEngine;
using UnityEngine.UI;

namespace Menu
{
    public class MainMenuComponent : MonoBehaviour
    {
        public Text HighScoreText;

        void Awake() {
            // shows 0 until a high score has been saved under "high_score".
            HighScoreText.text = "Highscore: " + PlayerPrefs.GetInt("high_score", 0);
        }

        // Update is called once per frame
        void Update () {
            // back button pressed. exit application
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                Application.Quit();
            }
        }
    }
}
