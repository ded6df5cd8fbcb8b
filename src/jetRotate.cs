using UnityEngine;

public class jetRotate : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // 0.5 degrees per frame: about 30 degrees per second at 60 fps.
        transform.Rotate(0.0f, 0.5f, 0.0f);
    }
}
