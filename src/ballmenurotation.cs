using UnityEngine;

public class ballmenurotation : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	// Spins about local Z at 150 degrees per second, whatever the frame rate.
	transform.Rotate(new Vector3(0f,0f,-150) * Time.deltaTime, Space.Self);
	}
}
