/*
 * Turns this object every frame to face one of three player transforms, chosen once in Start from
 * excavatorselectionscript.bus.
 */
using UnityEngine;

public class enemylook : MonoBehaviour
{
    public Transform ourplayer;

    public Transform p1;
    public Transform p2;
    public Transform p3;
    // Use this for initialization
    void Start()
    {
        // If bus is not 1, 2 or 3, ourplayer keeps whatever the Inspector assigned.
        if (excavatorselectionscript.bus == 1)
        {
            ourplayer = p1;
        }
        if (excavatorselectionscript.bus == 2)
        {
            ourplayer = p2;
        }
        if (excavatorselectionscript.bus == 3)
        {
            ourplayer = p3;
        }

    }

    // Update is called once per frame
    void Update()
    {
        transform.LookAt(ourplayer);
    }
}
