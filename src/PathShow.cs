using UnityEngine;

public class PathShow : MonoBehaviour {

	 public Transform[] AllPaths;
	 public Color Cgizmoz;
	 
	 void OnDrawGizmos () {
	      AllPaths = GetComponentsInChildren<Transform>();
	 
	      // Index 0 is this transform itself, so lines join consecutive children: with children A,
	      // B, C it draws A-B and B-C.
	      for(int Pot = 0; Pot < AllPaths.Length; Pot++)
	      {
	           if(Pot > 1 && AllPaths[Pot] != transform)
	           {
	                int Ppot = Pot - 1;
	 
	                Gizmos.DrawLine(AllPaths[Ppot].position, AllPaths[Pot].position);    
	           }
	      }
	 }
}
