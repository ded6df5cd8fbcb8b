using UnityEngine;

public class firearea : MonoBehaviour {

	/// <summary>
	/// Enemies killed by the player's rays; playerscript counts them.
	/// </summary>
	public static int counter;
}
