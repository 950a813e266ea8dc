/*
 * Counts a round down from seconds and, each frame, shows the remaining time and the score from
 * the Points component on pointSource. At zero it shows the times-up panel, shows the record panel
 * for scores of at least 10, hides the sample ball and deactivates itself.
 */
using UnityEngine;
using UnityEngine.UI;

public class TimeLeft : MonoBehaviour
{
    public GameObject timesUpPanel;

    public Text pointChecker;
    public GameObject NewRecordPanel;
    public GameObject pointSource;

    public float seconds = 30f;
    public Text timerText;
    public GameObject sampleBall;
    
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        pointChecker.text = "Total Points: " + pointSource.GetComponent<Points>().points.ToString();

        // Disabling this component pauses the countdown, because Update stops running.
        seconds -= Time.deltaTime;
        timerText.text = seconds.ToString();

        if(seconds <= 0)
        {
            timesUpPanel.SetActive(true);
            checkPoints();
            sampleBall.SetActive(false);
            // Deactivating this object stops Update, so the end-of-round steps run once.
            this.gameObject.SetActive(false);
        }
    }

    public void checkPoints()
    {
        if(pointSource.GetComponent<Points>().points >= 10)
        {
            NewRecordPanel.SetActive(true);
        }
    }
}
