/*
 * buttonPressed hides four assigned objects, then shows On, so On ends visible even if also
 * assigned as an Off.
 */
using UnityEngine;

public class VerdadFalso1 : MonoBehaviour
{
    public GameObject On;
    public GameObject Off;
    public GameObject Off1;
    public GameObject Off2;
    public GameObject Off3;

    public void buttonPressed()
    {
        Off1.SetActive(false);
        Off2.SetActive(false);
        Off3.SetActive(false);
        Off.SetActive(false);
        On.SetActive(true);
    }
}
