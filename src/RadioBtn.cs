using UnityEngine;

/// <summary>
/// This component has no behaviour, since both lifecycle methods are empty.
/// </summary>
public class RadioBtn : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
