/*
 * Loads the scene at build index 1 as soon as Start runs.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class Splansh : MonoBehaviour
{
    void Start()
    {
        SceneManager.LoadScene(1);
    }

    private void Awake()
    {
    }

    void Update()
    {
        
    }
}
