/*
 * Draws editor gizmo lines between child transforms in hierarchy order; index 0 is this object, so
 * the first line starts at the first child.
 */
using UnityEngine;

public class PathShow : MonoBehaviour {

	 public Transform[] AllPaths;
	 public Color Cgizmoz;
	 
	 void OnDrawGizmos () {
	      AllPaths = GetComponentsInChildren<Transform>();
	 
	      for(int i = 0; i < AllPaths.Length; i++)
	      {
	           if(i > 1 && AllPaths[i] != transform)
	           {
	                Gizmos.DrawLine(AllPaths[i - 1].position, AllPaths[i].position);    
	           }
	      }
	 }
}
