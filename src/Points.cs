using UnityEngine;
using UnityEngine.UI;

public class Points : MonoBehaviour
{
    /// <summary>
    /// The value is incremented by BallCollide and read by TimeLeft for the score and the record
    /// check.
    /// </summary>
    public int points = 0;
    public Text displayText;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        displayText.text = points.ToString();

    }

   
}
