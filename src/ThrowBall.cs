/*
 * Charges a throw while the left mouse button is held and launches a copy of the ball prefab on
 * release, with a speed picked from the charge. The charge is shown on a text field each frame and
 * reset after every throw. The thrower deactivates itself on each throw.
 */
using UnityEngine;
using UnityEngine.UI;

public class ThrowBall : MonoBehaviour
{
    public Rigidbody ballPrefab;
    public int percentVelocity = 0;
    public Text displayPercentText;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // The text is set before this frame's increment, so it shows the previous frame's value.
        displayPercentText.text = percentVelocity.ToString();

        if (Input.GetKey(KeyCode.Mouse0))
        {
            // The charge grows by 3 per frame, not per second, so it depends on frame rate: at 60
            // fps, one second of holding adds 180.
            percentVelocity += 3;
        }

        if (Input.GetKeyUp(KeyCode.Mouse0))
        {
            shootBall();
        }
    }

    public void shootBall()
    {
        Rigidbody cloneBall = Instantiate(ballPrefab, transform.position, transform.rotation);

        // Deactivating this object stops Update, so no charging happens until it is reactivated;
        // the rest of this method still runs.
        this.gameObject.SetActive(false);

        // The thresholds are checked in ascending order with no else, so the last one met wins: a
        // charge of 50 passes 1 through 48 and ends at speed 14. A charge of 0 sets no velocity
        // here.
        if (percentVelocity >= 1)
        {
            cloneBall.velocity = transform.forward * 9;
        }

        if (percentVelocity >= 7)
        {
            cloneBall.velocity = transform.forward * 10;
        }

        if (percentVelocity >= 14)
        {
            cloneBall.velocity = transform.forward * 11;
        }

        if (percentVelocity >= 24)
        {
            cloneBall.velocity = transform.forward * 12;
        }

        if (percentVelocity >= 36)
        {
            cloneBall.velocity = transform.forward * 13;
        }

        if (percentVelocity >= 48)
        {
            cloneBall.velocity = transform.forward * 14;
        }

        if (percentVelocity >= 60)
        {
            cloneBall.velocity = transform.forward * 15;
        }

        if (percentVelocity >= 70)
        {
            cloneBall.velocity = transform.forward * 19;
        }

        if (percentVelocity >= 100)
        {
            cloneBall.velocity = transform.forward * 40;
        }

        if (percentVelocity >= 129)
        {
            cloneBall.velocity = transform.forward * 50;
        }

        if (percentVelocity >= 200)
        {
            cloneBall.velocity = transform.forward * 70;
        }

        

        // The reset makes the next throw start charging from zero.
        percentVelocity = 0;
    }
}
