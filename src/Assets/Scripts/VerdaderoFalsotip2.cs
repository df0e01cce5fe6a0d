/*
 * buttonPressed hides Off through Off3, then shows On, On1 and On2; showing comes last, so any
 * object assigned to both ends active.
 */
using UnityEngine;

public class VerdaderoFalsotip2 : MonoBehaviour
{
    public GameObject On;
    public GameObject On2;
    public GameObject On1;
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
        On1.SetActive(true);
        On2.SetActive(true);
    }
}
