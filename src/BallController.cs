using UnityEngine;

public class BallController : MonoBehaviour
{
    public static int press;

    public float speed;

    // Update is called once per frame
    void Update()
    {
        // UiManager.MoveButton flips direction: 1 steers right, 0 steers left.
        if (UiManager.direction == 1)
        {
            transform.Translate(speed * Time.deltaTime, 0, 0);
        }
        else
        {
            transform.Translate(-speed * Time.deltaTime, 0, 0);
        }
    }
}
