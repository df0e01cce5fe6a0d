using UnityEngine;
using UnityEngine.SceneManagement;

public class reinicio : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Reloads the active scene by build index, resetting every object in it.
    /// </summary>
    public void ResetEscene()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex); 
    }
}
