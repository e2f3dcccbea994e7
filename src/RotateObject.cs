/*
 * Turns its object one degree per frame about its own Y axis in the negative direction, so the
 * speed depends on the frame rate.
 */
using UnityEngine;

public class RotateObject : MonoBehaviour
{
	void Update ()
	{
		Rotate ();
	}

	void Rotate ()
	{
		transform.Rotate (-Vector3.up);
	}
}
