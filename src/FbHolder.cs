using UnityEngine;
using UnityEngine.UI;

public class FbHolder : MonoBehaviour
{
    public Text leaderboardtxt;

    // Leaderboard shows the best score, the only score the game keeps.
    public void LeaderBoard()
    {
        leaderboardtxt.text = "BestScore: " + PlayerPrefs.GetInt("bestscore");
    }
}
