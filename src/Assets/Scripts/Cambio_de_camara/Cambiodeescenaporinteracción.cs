/*
 * funcionxd activates the first nverdaderos objects of verdaderos, then deactivates the first
 * nfalsos of falsos, so an object in both ends inactive.
 */
using UnityEngine;

public class Cambiodeescenaporinteracción : MonoBehaviour
{
    public GameObject[] verdaderos;
    public int nverdaderos;

    public GameObject[] falsos;
    public int nfalsos;

    public void funcionxd()
    {
        for (int i = 0; i < nverdaderos; i++)
        {
            verdaderos[i].SetActive(true);
        }
        for (int k = 0; k < nfalsos; k++)
        {
            falsos[k].SetActive(false);
        }
    }
}
