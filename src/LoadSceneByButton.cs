using UnityEngine;
using UnityEngine.SceneManagement;

public class LoadSceneByButton : MonoBehaviour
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
    /// Called from a UI button; the name must match a scene in the build settings.
    /// </summary>
    public void loadSceneBtn(string scenestring)
    {
        SceneManager.LoadScene(scenestring);
    }
}
