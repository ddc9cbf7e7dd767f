/*
 * Lets the player carry objects with the right mouse button. Pressing the button over a Rigidbody
 * within 5 units picks it up and turns off its gravity. Each frame, the held object is pulled
 * toward a point 3 units in front of the camera. Releasing the button throws it toward that point
 * and turns gravity back on. Only one object is held at a time, tracked in lastObjectTaken.
 */
using UnityEngine;

public class holdObject : MonoBehaviour
{

    Camera cam;

    GameObject lastObjectTaken;

    float smoothness;

    // Use this for initialization
    void Start()
    {
        smoothness = 0.02F;
        cam = GetComponent<Camera>();
    }

    // Update is called once per frame
    void Update()
    {
        Ray r = cam.ScreenPointToRay(Input.mousePosition);
        Debug.DrawRay(r.origin, r.direction * 4, Color.green);

        RaycastHit hit;
        // A pickup needs a press in this exact frame, a ray hit within 5 units on an object with a
        // Rigidbody, and empty hands.
        if (Physics.Raycast(r, out hit, 5) && hit.transform.gameObject.GetComponent<Rigidbody>() && Input.GetMouseButtonDown(1) && !lastObjectTaken)
        {
            lastObjectTaken = hit.transform.gameObject;

            lastObjectTaken.GetComponent<Rigidbody>().isKinematic = true;
            lastObjectTaken.GetComponent<Rigidbody>().isKinematic = false;
            lastObjectTaken.GetComponent<Rigidbody>().useGravity = false;

        }
        else if (lastObjectTaken && Input.GetMouseButtonUp(1))
        {
            lastObjectTaken.GetComponent<Rigidbody>().useGravity = true;
            // The throw force is the gap to the hold point times 300, so an object 0.5 units short
            // of that point gets a push of 150.
            lastObjectTaken.GetComponent<Rigidbody>().AddForce((cam.transform.position + cam.transform.TransformDirection(new Vector3(0, 0, 3)) - lastObjectTaken.transform.position) * 300);
            lastObjectTaken = null;
        }
        else if (lastObjectTaken)
        {
            Vector3 holdPoint = cam.transform.position + cam.transform.TransformDirection(new Vector3(0, 0, 3));
            // Lerps from the current position toward the hold point; with smoothness 0.02 the
            // factor is 50 * deltaTime, e.g. 0.83 at 60 fps.
            lastObjectTaken.transform.position = Vector3.Lerp(lastObjectTaken.transform.position, holdPoint, 1 / smoothness * Time.deltaTime);
        }

    }

    /// <summary>
    /// HandleBase calls this when it attaches a part, so the attached part is no longer pulled
    /// toward the camera.
    /// </summary>
    public void emptyHands()
    {
        lastObjectTaken = null;
    }
}
