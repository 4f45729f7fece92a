/*
 * Keeps a particle system following the player and shows a short random praise message when the
 * player enters a trigger tagged BallColor. OnTriggerEnter2D picks the text and colour, raises the
 * move flag and schedules SentencesOFF half a second later. Update uses the flag once to place the
 * text above the player, and SentencesOFF clears and hides it.
 */
using Facebook.Unity;
using UnityEngine;
using UnityEngine.UI;

public class PlayerController : MonoBehaviour
{
    bool move = false;
    public GameObject cam;
    public GameObject PS;
    private Vector3 ps_pos;
    private float sentences_pos;
    private int stringno = 0;
    public Text txt_sentences;

    private void Start()
    {
        // For particle Position
        ps_pos = transform.position - PS.transform.position;

        // For Color Changing
        gameObject.GetComponent<SpriteRenderer>().color = Color.white;

        // For Sentences
        sentences_pos = transform.position.y - txt_sentences.transform.position.y + 1;
    }

    private void OnApplicationQuit()
    {
        PlayerPrefs.SetString("secondChance", "false");
        Debug.Log("Game is ending");
    }

    private void Update()
    {
        PS.transform.position = ps_pos + transform.position;

        if (move)
        {
            txt_sentences.gameObject.transform.Translate(0, 2 * Time.deltaTime, 0);

            // Example: with the text at y -3 and the player at y 0 in Start, sentences_pos is 4;
            // with the player later at y 10, the text is set to 10 + 4 + 5 = 19. This y replaces
            // the one moved by Translate above.
            var newY = transform.position.y + sentences_pos;
            var transformPosition = txt_sentences.transform.position;
            transformPosition.y = newY + 5;
            txt_sentences.transform.position = transformPosition;

            move = false;
        }
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.tag == "BallColor")
        {
            // Integer Random.Range excludes its upper bound, so this gives 0 to 8, one value for
            // each branch below.
            stringno = Random.Range(0, 9);

            move = true;

            // For Tite String

            if (PlayerPrefs.GetInt("sent") != 2 && !txt_sentences.gameObject.active)
            {
                // The text is only replaced when the "sent" preference is not 2 and the text is
                // hidden, so a message already on screen is kept. PlayerPrefs.GetInt yields 0 for
                // a missing key.
                txt_sentences.gameObject.SetActive(true);

                if (stringno == 0)
                {
                    txt_sentences.text = "Good Job";
                    txt_sentences.color = Color.black;
                }
                else if (stringno == 1)
                {
                    txt_sentences.text = "Awsome";
                    txt_sentences.color = Color.yellow;
                }
                else if (stringno == 2)
                {
                    txt_sentences.text = "What a style";
                    txt_sentences.color = Color.yellow;
                }
                else if (stringno == 3)
                {
                    txt_sentences.text = "Unstoppable";
                    txt_sentences.color = Color.black;
                }
                else if (stringno == 4)
                {
                    txt_sentences.text = "Oh Yeah!";
                    txt_sentences.color = Color.black;
                }
                else if (stringno == 5)
                {
                    txt_sentences.text = "Master of Ski!";
                    txt_sentences.color = Color.gray;
                }
                else if (stringno == 6)
                {
                    txt_sentences.text = "Equisite";
                    txt_sentences.color = Color.grey;
                }
                else if (stringno == 7)
                {
                    txt_sentences.text = "Mind blowing";
                    txt_sentences.color = Color.red;
                }
                else if (stringno == 8)
                {
                    txt_sentences.text = "Lord of the mountain";
                    txt_sentences.color = Color.red;
                }

            }

            // For Sentences

            Invoke("SentencesOFF", 0.5f);
        }
    }

    /// <summary>
    /// Invoked half a second after every BallColor trigger, even when no text was shown. It resets
    /// the flag and empties and hides the text, which lets the next trigger show a new message.
    /// </summary>
    private void SentencesOFF()
    {
        move = false;
        txt_sentences.text = string.Empty;
        txt_sentences.gameObject.SetActive(false);
    }
}
