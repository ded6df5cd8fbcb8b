/*
 * Btn_Play loads scene index 1; Start and Update do nothing.
 */
using UnityEngine;

public class MainButtons : MonoBehaviour {
	

	void Start () {
	
	}
	
	
	void Update () {
	
	}


	
	public void Btn_Play ()
	{
		Application.LoadLevel(1);
	}
	
}
