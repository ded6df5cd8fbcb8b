using UnityEngine;

public class gunfrontrotate : MonoBehaviour
{
    public static bool gunfront;
    // Use this for initialization
    void Start()
    {
        gunfront = false;
    }

    // Update is called once per frame
    void Update()
    {
        // 50 degrees per frame, so spin speed follows frame rate.
        if (gunfront) { transform.Rotate(0.0f, 0.0f, 50.0f); }
    }
}
