using UnityEngine;

/// <summary>
/// On the main camera: receives SetTar and SetTar2, which LevelStart, StopDummyTrain and SwitchFire
/// send up from it, and keeps the camera looking at the fighter chosen.
/// </summary>
public class CameraTarget : MonoBehaviour
{
    public GameObject fighter1, fighter2;
    GameObject target;

    // Update is called once per frame
    void Update()
    {
        if (target != null)
        {
            transform.LookAt(target.transform);
        }
    }

    /// <summary>
    /// Points the camera at the bullet fighter.
    /// </summary>
    void SetTar()
    {
        target = fighter1;
    }

    /// <summary>
    /// Points the camera at the missile fighter.
    /// </summary>
    void SetTar2()
    {
        target = fighter2;
    }
}
