// Stand-in for FPSPlayer, the first-person player of the game's FPS kit, which is not here: only
// the shield points that GameManager._ShieldButton sets.
using UnityEngine;

public class FPSPlayer : MonoBehaviour
{
    public float shieldPoints;
}
