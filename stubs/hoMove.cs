// Stand-in for the waypoint-movement package's mover (hoMove): it walks the character on its path.
using UnityEngine;

public class hoMove : MonoBehaviour
{
    public bool paused;

    public void Pause()
    {
        paused = true;
    }
}
