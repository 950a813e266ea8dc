/*
 * Escape pauses by showing the abandon panel, hiding the ball and disabling the TimeLeft
 * component, and disableAbandonPanel undoes those three steps.
 */
using UnityEngine;

public class ToggleEnableBtn : MonoBehaviour
{
    public GameObject button;
    public GameObject ball;
    public GameObject abandonPanel;
    public GameObject timer;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if(Input.GetKeyDown(KeyCode.Escape))
        {
            abandonPanel.SetActive(true);
            ball.SetActive(false);
            // Only the component is disabled, so the timer object stays active.
            timer.GetComponent<TimeLeft>().enabled = false;
        }
    }

    public void enableBtn()
    {
        button.SetActive(true);
    }

    public void disableAbandonPanel()
    {
        abandonPanel.SetActive(false);
        ball.SetActive(true);
        timer.GetComponent<TimeLeft>().enabled = true;
    }
}
