/*
 * Remembers a body's starting local position and rotation at Start so that Reset can put it back.
 * Start also makes its Rigidbody2D non-kinematic.
 */
using UnityEngine;

public class ZincirScript : MonoBehaviour
{
		Rigidbody2D thisRigidbody2D;
		Vector3 startPos;

		Quaternion startRotation;
	// Use this for initialization
	void Start ()
		{
				thisRigidbody2D = GetComponent<Rigidbody2D> ();
				thisRigidbody2D.isKinematic = false;
				//save start pos
				startPos = transform.localPosition;
				startRotation = transform.rotation;
	
		}

		public void Reset ()
		{

				// Position is restored in parent space and rotation in world space, matching how
				// each was saved.
				transform.localPosition = startPos;
				transform.rotation = startRotation;
				
		}
}
