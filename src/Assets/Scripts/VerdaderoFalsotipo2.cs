/*
 * buttonPressed2 hides Off, Off1 and Off2, then shows On through On3; an unassigned field throws
 * and skips the later calls.
 */
using UnityEngine;

public class VerdaderoFalsotipo2 : MonoBehaviour
{
    public GameObject On;
    public GameObject On2;
    public GameObject On1;
    public GameObject On3;
    public GameObject Off;
    public GameObject Off1;
    public GameObject Off2;

    public void buttonPressed2()
    {
        Off1.SetActive(false);
        Off2.SetActive(false);
        Off.SetActive(false);
        On.SetActive(true);
        On1.SetActive(true);
        On2.SetActive(true);
        On3.SetActive(true);
    }
}
