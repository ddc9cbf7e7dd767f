/*
 * A first-person controller. While locked, mouse motion turns the child camera and WASD drives the
 * CharacterController relative to the body's yaw. Escape toggles the lock, and the cursor is then
 * either locked or only confined.
 */
using UnityEngine;

public class CameraPlayerMovement : MonoBehaviour
{

    Camera cam;
    float yaw = 0f;
    float pitch = 0f;
    CharacterController controller;
    float MoveSpeed = 5.0F;
    float RotationSpeed = 2.0F;
    bool isLocked = true;


    // Use this for initialization
    void Start()
    {

        cam = this.GetComponentInChildren<Camera>();
        controller = GetComponent<CharacterController>();

    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            isLocked = !isLocked;
        }


        if (isLocked)
        {
            yaw += RotationSpeed * Input.GetAxis("Mouse X");
            // Mouse Y is negated, so pushing the mouse forward lowers pitch and the camera looks
            // up.
            pitch += -RotationSpeed * Input.GetAxis("Mouse Y");
            cam.transform.rotation = Quaternion.Euler(new Vector3(pitch, yaw, 0f));

            // The body turns by yaw only, so movement stays horizontal while the camera alone
            // carries the pitch.
            transform.rotation = Quaternion.Euler(new Vector3(0, yaw, 0));
            Vector3 velocity = new Vector3(0, 0, 0);
            if (Input.GetKey(KeyCode.D))
            {
                velocity += new Vector3(MoveSpeed, 0, 0);
            }
            if (Input.GetKey(KeyCode.A))
            {
                velocity += new Vector3(-MoveSpeed, 0, 0);
            }
            if (Input.GetKey(KeyCode.W))
            {
                velocity += new Vector3(0, 0, MoveSpeed);
            }
            if (Input.GetKey(KeyCode.S))
            {
                velocity += new Vector3(0, 0, -MoveSpeed);
            }
            if (Input.GetKey(KeyCode.LeftShift))
            {
                // Shift doubles speed after the keys are summed, so D plus W gives (5,0,5), about
                // 7.07, which doubles to about 14.14.
                velocity = velocity * 2;
            }

            velocity = transform.TransformDirection(velocity);

            // SimpleMove takes a speed per second and applies gravity itself, so the velocity
            // needs no deltaTime scaling.
            controller.SimpleMove(velocity);
            Cursor.lockState = CursorLockMode.Locked;
        }
        else
        {
            Cursor.lockState = CursorLockMode.Confined;
        }

    }
}
