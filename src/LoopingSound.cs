using UnityEngine;

public class LoopingSound : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // Started again only once it has stopped, so the clip plays through and then loops.
        if (!GetComponent<AudioSource>().isPlaying)
            GetComponent<AudioSource>().Play();
	
	}
}
