using UnityEngine;

public class CameraController : MonoBehaviour {

	Vector3 distance, d;

	public GameObject ball;

	// Use this for initialization
	void Start () {
       
		d = transform.position;
       
		distance = transform.position - ball.transform.position;

	}
	
	// Update is called once per frame
	void Update () {
		d.y = ball.transform.position.y + distance.y;
		transform.position = d;
	}
}
