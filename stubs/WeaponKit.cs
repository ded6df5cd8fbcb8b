// Stand-in for the components of an outside weapon and HUD kit whose code is not in this source:
// the game's scripts only switch them on and off and read the launcher's ammo.
using UnityEngine;

public class Indicator : MonoBehaviour
{
}

public class GameUI : MonoBehaviour
{
}

public class WeaponController : MonoBehaviour
{
}

public class WeaponLauncher : MonoBehaviour
{
    public int Ammo;
}

public class AILook : MonoBehaviour
{
}
