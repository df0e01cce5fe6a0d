using UnityEngine;
using UnityEngine.SceneManagement;

public class CambiarEscena : MonoBehaviour
{
    public bool pasarNivel;
    public int indiceNivel;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // A held left click or a set pasarNivel loads the scene at build index indiceNivel.
        if (Input.GetMouseButton(0))
        {
            CambiarNivel(indiceNivel);
        }

        if (pasarNivel)
        {
            CambiarNivel(indiceNivel);
        }
    }

    public void CambiarNivel(int indice)
    {
        SceneManager.LoadScene(indice);
    }
}
