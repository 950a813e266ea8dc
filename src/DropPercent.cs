using UnityEngine;

public class DropPercent : MonoBehaviour
{
    /// <summary>
    /// This field is never read here, since both lifecycle methods are empty.
    /// </summary>
    public GameObject sampleBall;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
