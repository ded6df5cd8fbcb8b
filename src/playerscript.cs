/*
 * Each frame casts four 4-unit rays from offset points, forward, back, left and right, and treats
 * an enemy-tagged collider that a ray reaches as killed. Each kill raises firearea.counter,
 * disables the enemy's BoxCollider and CharterScript, and crossfades its death animation. It also
 * hides the enemy's first, second, third and fifth children and starts lifereddisable on the
 * fourth child. The four directions run in that order within one frame.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;


public class playerscript : MonoBehaviour
{

	/// <summary>
	/// The back, left and right casts copy their own result into hit, so one handling block reads
	/// the same field for all four directions.
	/// </summary>
	RaycastHit hit;
	RaycastHit lefthit;
	RaycastHit righthit;
	RaycastHit backhit;
	Ray ray;

	/// <summary>
	/// Each kill overwrites these with the killed enemy's children, so after a frame they refer to
	/// the last enemy handled.
	/// </summary>
	public GameObject lifegreen1, lifegreen2, lifegreen3, lifered, round;
	/// <summary>
	/// The offsets are added to the world position unchanged, so they do not turn with the object,
	/// while the ray directions do follow its rotation.
	/// </summary>
	public Vector3 frontoffSets;
	public Vector3 leftoffSets;
	public Vector3 riteoffSets;
	public Vector3 backoffSets;

	// Use this for initialization
	void Start()
	{
	}

	// Update is called once per frame
	void Update()
	{
		// Logged before this frame's kills raise it.
		print ("counter   " +firearea.counter);
		Vector3 forward = transform.TransformDirection (Vector3.forward);
		Debug.DrawRay (transform.position + frontoffSets, forward, Color.red);
		// Only the nearest collider within 4 units counts, so anything in front of an enemy
		// shields it.
		if (Physics.Raycast (transform.position + frontoffSets, forward, out hit, 4f)) {

			print ("sssss" + hit.collider.name);
			// The enemy must have children at indices 0 to 4, since GetChild throws for an index
			// out of range.
			if (hit.collider.tag == "enemy") {
				firearea.counter++;
				hit.collider.gameObject.GetComponent<BoxCollider> ().enabled = false;
				hit.collider.gameObject.GetComponent<Animation> ().CrossFade ("death");
				lifegreen1 = hit.collider.gameObject.transform.GetChild (0).gameObject;
				lifegreen2 = hit.collider.gameObject.transform.GetChild (1).gameObject;
				lifegreen3 = hit.collider.gameObject.transform.GetChild (2).gameObject;
				lifered = hit.collider.gameObject.transform.GetChild (3).gameObject;
				round = hit.collider.gameObject.transform.GetChild (4).gameObject;
				hit.collider.gameObject.transform.GetComponent<CharterScript> ().enabled = false;
				round.SetActive (false);
				lifegreen1.SetActive (false);
				lifegreen2.SetActive (false);
				lifegreen3.SetActive (false);
				// The coroutine is started by its name string, so the method must keep the name
				// lifereddisable for this call to find it.
				StartCoroutine ("lifereddisable", lifered);

			}

		}
					
		Vector3 back = transform.TransformDirection (Vector3.back);
		Debug.DrawRay (transform.position + backoffSets, back, Color.red);
		if (Physics.Raycast (transform.position + backoffSets, back, out backhit, 4f)) {

			print ("sssss" + backhit.collider.name);
			// This replaces the forward result in hit, so the handling below reads the back hit.
			hit = backhit;
			if (hit.collider.tag == "enemy") {
				firearea.counter++;
				hit.collider.gameObject.GetComponent<BoxCollider> ().enabled = false;
				hit.collider.gameObject.GetComponent<Animation> ().CrossFade ("death");
				lifegreen1 = hit.collider.gameObject.transform.GetChild (0).gameObject;
				lifegreen2 = hit.collider.gameObject.transform.GetChild (1).gameObject;
				lifegreen3 = hit.collider.gameObject.transform.GetChild (2).gameObject;
				lifered = hit.collider.gameObject.transform.GetChild (3).gameObject;
				round = hit.collider.gameObject.transform.GetChild (4).gameObject;
				hit.collider.gameObject.transform.GetComponent<CharterScript> ().enabled = false;
				round.SetActive (false);
				lifegreen1.SetActive (false);
				lifegreen2.SetActive (false);
				lifegreen3.SetActive (false);
				StartCoroutine ("lifereddisable", lifered);

			}

		}

		Vector3 left = transform.TransformDirection (Vector3.left);
		Debug.DrawRay (transform.position + leftoffSets, left, Color.red);
		// Left and right use the same 4-unit range and the same handling as forward and back.
		if (Physics.Raycast (transform.position + leftoffSets, left, out lefthit, 4f)) {

			print ("sssss" + lefthit.collider.name);
			hit = lefthit;
			if (hit.collider.tag == "enemy") {
				firearea.counter++;
				hit.collider.gameObject.GetComponent<BoxCollider> ().enabled = false;
				hit.collider.gameObject.GetComponent<Animation> ().CrossFade ("death");
				lifegreen1 = hit.collider.gameObject.transform.GetChild (0).gameObject;
				lifegreen2 = hit.collider.gameObject.transform.GetChild (1).gameObject;
				lifegreen3 = hit.collider.gameObject.transform.GetChild (2).gameObject;
				lifered = hit.collider.gameObject.transform.GetChild (3).gameObject;
				round = hit.collider.gameObject.transform.GetChild (4).gameObject;
				hit.collider.gameObject.transform.GetComponent<CharterScript> ().enabled = false;
				round.SetActive (false);
				lifegreen1.SetActive (false);
				lifegreen2.SetActive (false);
				lifegreen3.SetActive (false);
				StartCoroutine ("lifereddisable", lifered);

			}

		}


		Vector3 right = transform.TransformDirection (Vector3.right);
		Debug.DrawRay (transform.position + riteoffSets, right, Color.red);
		if (Physics.Raycast (transform.position + riteoffSets, right, out righthit, 4f)) {

			print ("sssss" + righthit.collider.name);
			hit = righthit;
			if (hit.collider.tag == "enemy") {
				firearea.counter++;
				hit.collider.gameObject.GetComponent<BoxCollider> ().enabled = false;
				hit.collider.gameObject.GetComponent<Animation> ().CrossFade ("death");
				lifegreen1 = hit.collider.gameObject.transform.GetChild (0).gameObject;
				lifegreen2 = hit.collider.gameObject.transform.GetChild (1).gameObject;
				lifegreen3 = hit.collider.gameObject.transform.GetChild (2).gameObject;
				lifered = hit.collider.gameObject.transform.GetChild (3).gameObject;
				round = hit.collider.gameObject.transform.GetChild (4).gameObject;
				hit.collider.gameObject.transform.GetComponent<CharterScript> ().enabled = false;
				round.SetActive (false);
				lifegreen1.SetActive (false);
				lifegreen2.SetActive (false);
				lifegreen3.SetActive (false);
				StartCoroutine ("lifereddisable", lifered);

			}

		}

	}

	/// <summary>
	/// Hides the red bar it was started with, so each kill's bar goes 2 seconds after that kill.
	/// </summary>
	IEnumerator lifereddisable(GameObject bar)
	{
		// WaitForSeconds runs in scaled time, so setting Time.timeScale to 0 holds the bar visible
		// until time resumes.
		yield return new WaitForSeconds (2f);
		bar.SetActive (false);
	}




}
