using UnityEngine;

public class BallCollide : MonoBehaviour
{
    public GameObject sampleBall;
    public GameObject timer;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void OnTriggerEnter(Collider coll) {
        // Only the object named exactly "HoopCollider (2)" counts as a basket, and it must carry a
        // Points component.
        if(coll.gameObject.name == "HoopCollider (2)") {
            coll.gameObject.GetComponent<Points>().points += 1;
        }

        if (coll.gameObject.name == "Panel")
        {
            // Hitting the panel removes this thrown ball and, while the timer runs, shows the sample
            // ball again for the next throw.
            Destroy(this.gameObject);
            if (timer.activeSelf && timer.GetComponent<TimeLeft>().enabled)
            {
                sampleBall.SetActive(true);
            }
        }
    }
}
