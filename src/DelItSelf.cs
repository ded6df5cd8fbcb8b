/*
 * Raises its object 0.1 local units every frame, so speed follows frame rate.
 */
using UnityEngine;
using UnityEngine.UI;

public class DelItSelf : MonoBehaviour
{

	private void Start ()
    {
	
	}
	
	
    private void Update()
    {
        transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y + 0.1f, transform.localPosition.z);
    }
}
