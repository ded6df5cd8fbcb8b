using UnityEngine;

public class excavatorselectionscript : MonoBehaviour {

	/// <summary>
	/// The chosen vehicle, 1 to 3; enemylook turns its enemies towards it.
	/// </summary>
	public static int bus;
}
