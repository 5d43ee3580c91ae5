/*
 * Writes a shot message into the Text that the scene hands it.
 */
using UnityEngine;
using UnityEngine.UI;

public class GamePlayUIController : MonoBehaviour
{
    public Text shotText;

    public void ShowShotText(string text)
    {
        shotText.text = text;
    }
}
