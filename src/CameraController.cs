using UnityEngine;

public class CameraController : MonoBehaviour {

	Vector3 distance, cameraPosition;

	public GameObject ball;

	// Use this for initialization
	void Start () {
       
		cameraPosition = transform.position;
       
		distance = transform.position - ball.transform.position;

	}
	
	// Update is called once per frame
	void Update () {
		// Only the height follows the ball; x and z stay where the camera started.
		cameraPosition.y = ball.transform.position.y + distance.y;
		transform.position = cameraPosition;
	}
}
