/*
 * Each frame casts a 2-unit ray forward and one backward from offset points, and counts at most
 * one hit on anything not tagged ground or extra. The first counted hit sets the static
 * chunksstop, and while it stays set neither ray counts anything. Start clears chunksstop and the
 * enemy counters. Forward hits show a tank-tagged object's first child and raise enemy1 to enemy3
 * by collider name. Back hits raise countertank2 to countertank6 by name.
 */
using UnityEngine;


public class sphereray : MonoBehaviour {
   
	/// <summary>
	/// The back cast copies backhit into hit, so after a back hit this field no longer holds the
	/// forward result.
	/// </summary>
	RaycastHit hit;
	RaycastHit lefthit;
	RaycastHit righthit;
	RaycastHit backhit;
	Ray ray;
    /// <summary>
    /// Static, so one flag gates every sphereray instance: the first counted hit by any of them
    /// stops counting for all.
    /// </summary>
    public static bool chunksstop;

    public GameObject lifegreen1,lifegreen2,lifegreen3,lifered,round,chunks,clone,smoke;
    public GameObject tank2,tank3,tank4;
    public Vector3 frontoffSets;
    public Vector3 leftoffSets;
    public Vector3 riteoffSets;
    public Vector3 backoffSets;

    /// <summary>
    /// Back-hit counters by name. Start does not reset these, so as statics they keep their values
    /// when a new instance starts.
    /// </summary>
    public static int countertank2,countertank3,countertank4,countertank5,countertank6;
    /// <summary>
    /// Forward-hit counters by name, zeroed in Start; only enemy1 to enemy3 are raised here.
    /// </summary>
    public static int  enemy1, enemy2, enemy3, enemy4, enemy5;
	   
	// Use this for initialization
	void Start()
	{
        enemy1 = 0; enemy2 = 0; enemy3 = 0; enemy4 = 0; enemy5 = 0;
        chunksstop = false;
    }
	
	// Update is called once per frame
	void Update()
	{
		Vector3 forward = transform.TransformDirection (Vector3.forward);
		Debug.DrawRay (transform.position + frontoffSets, forward, Color.red);

        
		if (Physics.Raycast (transform.position + frontoffSets, forward, out hit, 2f)) {
			print ("sssss" + hit.collider.name);

                  if (!chunksstop)
                  {
			    // Ground and extra hits are skipped without setting chunksstop, so the ray keeps
			    // looking in later frames.
			    if (hit.collider.tag != "ground" && hit.collider.tag != "extra") {
                    print("hittt");
                    chunksstop = true;
                    if (hit.collider.tag == "tank")
                    {
                        // A tank-tagged object must have a child at index 0, which is shown as
                        // smoke.
                        smoke = hit.collider.gameObject.transform.GetChild(0).gameObject;
                        smoke.SetActive(true);
                    }
                      
                    // Counts the hit by the name of what was hit.
                         
                         if (hit.collider.name == "tank2")
                         {
                             // The three name checks are separate ifs, but the names differ, so at
                             // most one enemy counter rises per hit.
                             sphereray.enemy1 = sphereray.enemy1 + 1;
                             print("enemy1 "+enemy1);
                         }
                         if (hit.collider.name == "tank3")
                         {
                             sphereray.enemy2 = sphereray.enemy2 + 1;
                             print("counter 3 " + enemy2);
                         }
                         if (hit.collider.name == "tank4")
                         {
                             sphereray.enemy3 = sphereray.enemy3 + 1;
                             print("counter 3 " + enemy3);
                             // A front hit on tank4 raises countertank4 as well as its own enemy
                             // counter, as a back hit on it does.
                             countertank4 = countertank4 + 1;
                             print("counter 4 "+countertank4);
                         }

                     }
                
            }
                      

		}

		Vector3 back = transform.TransformDirection (Vector3.back);
		Debug.DrawRay (transform.position + backoffSets, back, Color.red);
		if (Physics.Raycast (transform.position + backoffSets, back, out backhit, 2f)) {

			print ("sssss" + backhit.collider.name);
                // The forward cast runs first in the frame, so if it counted a hit this check
                // fails and the back hit is not counted.
                if (!chunksstop)
                {
                    if (backhit.collider.tag != "ground" && backhit.collider.tag != "extra")
                    {
                        print("hittt");
                        chunksstop = true;
                        hit = backhit;

                        if (hit.collider.tag == "tank")
                        {
                        }
                        // Counts the hit by the name of what was hit.
                       
                        if (hit.collider.name == "tank2")
                        {
                            // Example: with counting open, a back hit on an object named tank2
                            // takes countertank2 from 0 to 1 and then sets chunksstop.
                            countertank2 = countertank2 + 1;
                            print("counter 2 "+countertank2);
                        }
                        else if (hit.collider.name == "tank3")
                        {
                            countertank3 = countertank3 + 1;
                            print("counter 3 "+countertank3);
                        }
                        else if (hit.collider.name == "tank4")
                        {
                            countertank4 = countertank4 + 1;
                            print("counter 4 " + countertank4);
                        }
                        else if (hit.collider.name == "tank5")
                        {
                            countertank5 = countertank5 + 1;
                            print("counter 5 " + countertank5);
                        }
                        else if (hit.collider.name == "tank6")
                        {
                            countertank6 = countertank6 + 1;
                            print("counter 6 " + countertank6);
                        }
                        else { }
                    }
                   
                }
            

		}

	}



}
