/*
 * Public Destruiresto destroys whatever GameObject is assigned to gameObject1.
 */
using UnityEngine;

public class Borrar : MonoBehaviour
{
    public GameObject gameObject1;

    public void Destruiresto()
    {
        Destroy(gameObject1);
    }
}
