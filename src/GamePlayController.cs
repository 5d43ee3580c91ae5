/*
 * Static shot counters shared by every scene, plus Failed, which shows the level-failed panel.
 */
using UnityEngine;

public class GamePlayController : MonoBehaviour
{
    public static int headShots, bodyShots, legShots;
    public GameObject levelFailedPanel;

    public void Failed()
    {
        levelFailedPanel.SetActive(true);
    }
}
