/*
 * Runs one timed job at a time and draws its progress bar. startTimer stores a duration and a
 * callback. Update then adds the frame time and stretches the bar. When the elapsed time reaches
 * the duration, Update clears the state and runs the callback. A job counts as running only while
 * secondsToBeCounted is nonzero.
 */
using UnityEngine;
using UnityEngine.UI;

public class MakerTimer : MonoBehaviour
{

    double secondsPast = 0;

    double secondsToBeCounted = 0;

    System.Action toBeBuilt;

    RawImage fullBar;

    float ORIGINAL_WIDTH;

    Vector3 ORIGINAL_SCALE;

    // Use this for initialization
    void Start()
    {
        // The bar is the second RawImage found on this object and its children, so at least two
        // must exist.
        fullBar = this.GetComponentsInChildren<RawImage>()[1];
        ORIGINAL_WIDTH = fullBar.texture.width;
        ORIGINAL_SCALE = fullBar.transform.localScale;
        // A zero-width uvRect shows none of the texture, which draws an empty bar.
        fullBar.uvRect = new Rect(new Vector2(0, 0), new Vector2(0, 1));
    }

    // Update is called once per frame
    void Update()
    {
        if (secondsToBeCounted != 0)
        {
            secondsPast += Time.deltaTime;
            // This is the progress fraction: 2.5 s into a 10 s job gives 0.25. That value sets
            // both the visible part of the texture and the x scale.
            float newWidth = (float)(secondsPast / secondsToBeCounted);
            fullBar.uvRect = new Rect(new Vector2(0, 0), new Vector2(newWidth, 1));
            fullBar.transform.localScale = new Vector3(ORIGINAL_SCALE.x * newWidth, ORIGINAL_SCALE.y, ORIGINAL_SCALE.z); 

            if (secondsPast >= secondsToBeCounted)
            {
                secondsToBeCounted = 0;
                secondsPast = 0;
                // The state is cleared before the callback runs, so the callback can start the
                // next job itself, as ObjectiveHandler does.
                System.Action b = toBeBuilt; toBeBuilt = null; b();
                fullBar.uvRect = new Rect(new Vector2(0, 0), new Vector2(0, 1));
            }
        }
    }

    /// <summary>
    /// Start the timer, and after that do the action
    /// </summary>
    /// <param name="seconds">Time in seconds before the Action should activate</param>
    /// <param name="b">Action to do</param>
    public bool startTimer(double seconds, System.Action b){
        // Refuses while a job is running, and the caller then keeps its input.
        if(secondsToBeCounted != 0)
        {
            Debug.Log("Rejected"); 
            return false; 
        }
        this.secondsToBeCounted = seconds;
        this.toBeBuilt = b;
        return true;
    }

    public void forceFinnish(){
        secondsToBeCounted = 0;
        secondsPast = 0;
        System.Action b = toBeBuilt; toBeBuilt = null;
        b();
    }

    /// <summary>
    /// Drops the running job without calling its callback.
    /// </summary>
    public void interrupt(){
        secondsToBeCounted = 0;
        secondsPast = 0;
        toBeBuilt = null;
    }
}
