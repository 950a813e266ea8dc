using UnityEngine;
using UnityEngine.SceneManagement;

public class LoadScene : MonoBehaviour
{
    public float timeLeft;
    public string sceneString;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // The timer counts up from its starting value, so the scene loads once it reaches 8
        // seconds.
        timeLeft += Time.deltaTime;

        if(timeLeft >= 8)
        {
            SceneManager.LoadScene(sceneString);
        }
    }

    
}
