/*
 * Holds the point that PlayerController teleports the player to, with z set to -1.
 */
using UnityEngine;

public class Portal : MonoBehaviour
{
    public Vector2 m_pozycjaTeleportacji;
}
