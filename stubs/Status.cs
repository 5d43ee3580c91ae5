// Stand-in for the shooting kit's damage receiver (Status): the character's health.
using UnityEngine;

public class Status : MonoBehaviour
{
    public int Health = 100;

    // At zero health or below the character is dead, and a dead character takes no more damage.
    public void ApplyDamage(int damage, Vector3 force, int variant)
    {
        if (Health <= 0)
            return;
        Health -= damage;
        if (Health <= 0)
            Debug.Log(gameObject.name + " is dead");
    }
}
