// Stand-in for scene components whose code is not in this source (the scripted drivers and the
// attack range check): the game's scripts only switch them on and off.
using UnityEngine;

public class CharterScript : MonoBehaviour
{
}

public class CharterScript1 : MonoBehaviour
{
}

public class attackdistance : MonoBehaviour
{
}
