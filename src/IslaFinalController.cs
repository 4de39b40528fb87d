using UnityEngine;
using UnityEngine.SceneManagement;

public class IslaFinalController : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    private void OnTriggerEnter(Collider other) {
        // Only objects on the Character layer trigger loading the next level.
        if(other.gameObject.layer == LayerMask.NameToLayer("Character"))
        {
            SceneManager.LoadScene("Level4");
        }
    }
}
