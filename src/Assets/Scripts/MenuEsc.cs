/*
 * Checked every frame, an Escape release activates the first nverdaderos of verdaderos and
 * deactivates the first nfalsos of falsos; counts above array lengths throw.
 */
using UnityEngine;

public class MenuEsc : MonoBehaviour
{
    public GameObject[] verdaderos;
    public int nverdaderos;

    public GameObject[] falsos;
    public int nfalsos;

   void Update()
    {
        if(Input.GetKeyUp(KeyCode.Escape))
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

   
}
