/*
 * Reacts to trigger contacts according to this object's own tag, so one script serves three roles.
 * A Finish object destroys whatever enters it, a GreenPartTree grows and adds two to the shared
 * UiManager.BonusCumbo, and a BallColor object recolours the entering Player. Timed Invoke calls
 * undo each effect: smallSize sets the scale to 3 and hides the bonus text, and StartColor turns
 * the object named "Ball" cyan.
 */
using UnityEngine;
using UnityEngine.UI;

public class TreeDestroyer : MonoBehaviour
{
    private GameObject OBJ_ball;
    private SpriteRenderer OBJ_ballsp;
    private Button R;
    private ParticleSystem Red_P;
    private string[] Cumbo_Txt;
    public static Text cumbo_text;
    public static GameObject OBJ_Cumbo_txt;
    public AudioSource sound_powerup;
    public AudioSource sound_neartree;

    // For Cumbo
    [Header("For Cumbo")]
    public Text cumbotxt;

    private int cumbo_num_for_array, stringno;

    // Use this for initialization
    void Start()
    {
        // The ball is found by name once. StartColor resets this object, not whichever Player
        // triggered the colour change.
        OBJ_ball = GameObject.Find("Ball");
        OBJ_ballsp = GameObject.Find("Ball").GetComponent<SpriteRenderer>();
    }

    void OnCollisionEnter2D(Collision2D coll)
    {
        if (coll.gameObject.tag == "Player")
        {
        }
    }


    void OnTriggerEnter2D(Collider2D coll)
    {

        if (gameObject.tag == "Finish")
        {
            Destroy(coll.gameObject);
        }

        if (gameObject.tag == "GreenPartTree" && coll.gameObject.tag == "Player")
        {
            Debug.Log("Collided with green part");
            gameObject.transform.localScale = new Vector3(4, 4, 4);

            UiManager.BonusCumbo += 2;

            cumbotxt.gameObject.SetActive(true);
            cumbotxt.text = "+" + UiManager.BonusCumbo;

            Invoke("smallSize", 0.5f);

        }

        if (gameObject.tag == "BallColor" && coll.gameObject.tag == "Player")
        {
            cumbo_num_for_array = Random.Range(0, 6);

            // UiManager.ballcolors is static, so all instances share it and hits alternate between
            // yellow and red. A value of 0 turns the ball yellow and stores 1, and the next hit
            // turns it red and stores 0. Any other value gives cyan with a one-second reset.
            switch (UiManager.ballcolors)
            {
                case 0:

                    coll.gameObject.GetComponent<SpriteRenderer>().color = Color.yellow;
                    coll.gameObject.GetComponent<LineRenderer>().SetColors(Color.yellow, Color.yellow);
                    UiManager.ballcolors = 1;
                    // Every hit schedules its own reset, so a reset left over from an earlier hit
                    // can turn the ball cyan and set ballcolors to 0 less than five seconds after
                    // a later hit.
                    Invoke("StartColor", 5f);

                    break;

                case 1:
                    coll.gameObject.GetComponent<SpriteRenderer>().color = Color.red;
                    coll.gameObject.GetComponent<LineRenderer>().SetColors(Color.red, Color.red);
                    UiManager.ballcolors = 0;
                    Invoke("StartColor", 5f);

                    break;

                default:
                    coll.gameObject.GetComponent<SpriteRenderer>().color = Color.cyan;
                    coll.gameObject.GetComponent<LineRenderer>().SetColors(Color.cyan, Color.cyan);
                    UiManager.ballcolors = 0;
                    Invoke("StartColor", 1f);
                    break;
            }

        }
    }

    void StartColor()
    {
        OBJ_ball.GetComponent<SpriteRenderer>().color = Color.cyan;
        OBJ_ball.GetComponent<LineRenderer>().SetColors(Color.cyan, Color.cyan);
        UiManager.ballcolors = 0;
    }

    void smallSize()
    {
        cumbotxt.gameObject.SetActive(false);
        gameObject.transform.localScale = new Vector3(3, 3, 3);
    }

    // Update is called once per frame
    void Update()
    {

    }
}
