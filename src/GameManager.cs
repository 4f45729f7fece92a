using UnityEngine;
using UnityEngine.UI;

public class GameManager : MonoBehaviour
{
    public static GameManager instance;

    public GameObject AchievementMenu, SecondChImg, treePool, GameOverMenu;

    public Text scoretimetxt, flagtxt, flagtxt1;

    public int playmode, soundscore, score;

    void Awake()
    {
        instance = this;

        // The scene opens paused behind the start screen; UiManager.StartGame unpauses it.
        Time.timeScale = 0;
        playmode = PlayerPrefs.GetInt("playmodee");

        // After a second chance the scene reloads and the saved score is picked up again.
        if (PlayerPrefs.GetString("secondChance") == "true")
        {
            score = PlayerPrefs.GetInt("SecondChanceScore");
        }
    }

    void Start()
    {
        flagtxt.text = PlayerPrefs.GetInt("flags").ToString();
        flagtxt1.text = PlayerPrefs.GetInt("flags").ToString();
    }

    // The ball hit a tree: offer the second chance, with the score ready for the game-over menu.
    void OnCollisionEnter2D(Collision2D coll)
    {
        SecondChImg.SetActive(true);

        if (playmode == 1)
        {
            scoretimetxt.text = "Time\n " + score;
        }
        if (playmode == 0)
        {
            scoretimetxt.text = "Score\n " + score;
        }
    }
}
