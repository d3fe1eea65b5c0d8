/*
 * Keeps the camera 1.5 units above and 10 behind the target and facing it, while rotating the
 * skybox with time.
 */
using UnityEngine;

public class camerafollow : MonoBehaviour {
	public Transform target;
	private float distance = -10f;
	private float lift = 1.5f;
	public float rotatesky = 1.2f;
	void Update()
	{
		RenderSettings.skybox.SetFloat ("_Rotation", Time.time * rotatesky);
	}
	void LateUpdate ()
	{
		transform.position = target.position + new Vector3 (0f, lift, distance);
		transform.LookAt (target);



	}



}
