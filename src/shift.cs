using UnityEngine;

public class shift : MonoBehaviour
{
    public GameObject t;
    public Material []materials;

    // Use this for initialization
    void Start ()
    {
      // Assumes the renderer of t has at least 11 materials, or the copy loop goes out of range.
      materials = new Material[11];
      for(int i=0;i<materials.Length; i++)
      {
          // Renderer.materials returns a new array of instanced materials on each call.
          materials[i] = t.transform.GetComponent<Renderer>().materials[i];
      }
      
     
    }

	// Update is called once per frame
	void Update ()
    {
      	     


    }
}
