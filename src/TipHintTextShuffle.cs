using UnityEngine;
using UnityEngine.UI;

public class TipHintTextShuffle : MonoBehaviour
{
    public Text displayText;
    // Start is called before the first frame update
    void Start()
    {
        // Both entries are identical, so the random pick always shows the same hint.
        string[] strings = new string[] {"Hint: Try to aim for 130 to 200 for double points. Please watch the number on the far left corner of the screen.", 
                                        "Hint: Try to aim for 130 to 200 for double points. Please watch the number on the far left corner of the screen."};

        // The integer Random.Range excludes its upper bound, so the index stays within the array.
        displayText.text = strings[Random.Range(0, strings.Length)];
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
