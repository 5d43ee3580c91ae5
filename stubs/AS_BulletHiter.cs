// Stand-in for the shooting kit's hit receiver (AS_BulletHiter), the base of the body-part scripts.
// Sound and hit effects are the engine's audio and renderer: here each writes one line.
using UnityEngine;

public class AS_BulletHiter : MonoBehaviour
{
    public GameObject RootObject;

    public virtual void OnHit(RaycastHit hit, AS_Bullet bullet)
    {
        Debug.Log("hit effect on " + gameObject.name + " at " + hit.point);
    }

    public void AddAudio(Vector3 point)
    {
        Debug.Log("hit sound at " + point);
    }
}
