/*
 * Exitgame quits the application; Application.Quit is ignored in the editor.
 */
using UnityEngine;

public class Vaya : MonoBehaviour
{
    public void Exitgame()
    {
        Application.Quit();
    }
}
