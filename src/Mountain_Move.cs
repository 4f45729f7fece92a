using UnityEngine;

public class Mountain_Move : MonoBehaviour {

    public float speed;

    private Vector2 offset;
	void Start () 
	{
	    
	}

    // Update is called once per frame
    void Update () 
	{
        // The offset is total elapsed time times speed, not a per-frame step.
        offset = new Vector2(0, Time.time * speed);
        GetComponent<Renderer>().material.mainTextureOffset = offset;//Set Texture Offset
	}
}
