// Stand-in for the shooting kit's bullet (AS_Bullet): the damage and force that a hit reads.
// Its transform's forward is the flight direction.
using UnityEngine;

public class AS_Bullet : MonoBehaviour
{
    public int Damage;
    public float HitForce;
}
