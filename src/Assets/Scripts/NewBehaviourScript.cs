/*
 * Calling S activates the GameObject assigned to A.
 */
using UnityEngine;
using UnityEngine.UI;

public class NewBehaviourScript : MonoBehaviour
{
    public GameObject A;

    public void S()
    {
        A.SetActive(true);
    }
}
