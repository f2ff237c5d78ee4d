/*
 * Drives an Animator's State integer from a timer that Update advances. Hi sets State 3 in a time
 * window, Point resets the timer and sets State 2, and ColDown only resets the timer.
 */
using UnityEngine;
using Random = UnityEngine.Random;

public class StartScene : MonoBehaviour
{
    public Animator anim;
    private bool g = false;
    public float time;
    public int state;
    // Start is called before the first frame update
    void Start()
    {
       
        anim = GetComponent<Animator>();
        // Applies the inspector's state value before the first frame.
        anim.SetInteger("State", state);
    }

    // Update is called once per frame
    void Update()
    {
        time += Time.deltaTime;
        Hi();
    }

    public void Hi()
    {
        // Update calls this every frame, so State is set to 3 on each frame while the timer is
        // between 5.57 and 6 seconds.
        if (time >= 5.57 && time <= 6)
        {
            anim.SetInteger("State", 3);
        }
    }
    
    public void Point()
    {
        // With time just reset to 0, this call sets State to 2. Hi later sets it to 3 once 5.57
        // seconds have passed.
        time = 0;
        if (time < 3)
        {
            anim.SetInteger("State", 2);
        }

        if (time >= 2.5 && time <= 4)
        {
            anim.SetInteger("State", 3);
        }
    }

    public void ColDown()
    {
        time = 0;
    }
}
