using UnityEngine;

public class TreeMove : MonoBehaviour 
{

	public float TreeSpeed = 1.0f;

	// Use this for initialization
	void Start () 
	{       

    }

    // Update is called once per frame
    void Update () 
	{
		// With TreeSpeed 1 the tree rises 0.4 units per second.
		transform.Translate(new Vector3(0f ,0.4f, 0f) * TreeSpeed * Time.deltaTime);
	}
}
