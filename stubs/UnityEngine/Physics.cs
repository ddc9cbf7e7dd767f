// A plain stand-in for the Unity engine: bodies, rays, the camera and the player's controller; no physics beyond these.
using System;
using System.Linq;

namespace UnityEngine
{
    public struct Ray
    {
        public Vector3 origin, direction;

        public Ray(Vector3 origin, Vector3 direction)
        {
            this.origin = origin;
            this.direction = direction;
        }
    }

    public struct RaycastHit
    {
        public Transform transform;
    }

    public static class Physics
    {
        const float BodyRadius = 0.5f;

        /// <summary>
        /// The nearest body (object with a Rigidbody) that the ray meets within maxDistance, each body a ball
        /// around its position; a ball that the ray starts in is passed.
        /// </summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = default;
            Vector3 direction = ray.direction * (1 / MathF.Sqrt(Dot(ray.direction, ray.direction)));
            float nearest = maxDistance;
            foreach (GameObject body in Engine.objects.Where(o => o.GetComponent<Rigidbody>()))
            {
                Vector3 toCentre = body.transform.position - ray.origin;
                float along = Dot(toCentre, direction);
                float missBy2 = Dot(toCentre, toCentre) - along * along;
                if (missBy2 > BodyRadius * BodyRadius) continue;
                float entry = along - MathF.Sqrt(BodyRadius * BodyRadius - missBy2);
                if (entry >= 0 && entry <= nearest)
                {
                    nearest = entry;
                    hitInfo.transform = body.transform;
                }
            }
            return hitInfo.transform;
        }

        static float Dot(Vector3 a, Vector3 b) => a.x * b.x + a.y * b.y + a.z * b.z;
    }

    public class Camera : Behaviour
    {
        /// <summary>In play the cursor is locked at the centre of the screen, so the ray runs along the camera's facing.</summary>
        public Ray ScreenPointToRay(Vector3 position) => new Ray(transform.position, transform.rotation * new Vector3(0, 0, 1));
    }

    public class CharacterController : Component
    {
        /// <summary>Moves by speed × deltaTime on the ground plane.</summary>
        public void SimpleMove(Vector3 speed) => transform.position += new Vector3(speed.x, 0, speed.z) * Time.deltaTime;
    }

    public class Rigidbody : Component
    {
        public bool isKinematic;
        public bool useGravity = true;
        public Vector3 velocity;

        /// <summary>One 0.02 s physics step of a 1 kg body.</summary>
        public void AddForce(Vector3 force)
        {
            if (!isKinematic) velocity += force * 0.02f;
        }
    }

    public class Collision
    {
        public GameObject gameObject { get; }

        public Collision(GameObject other) => gameObject = other;
    }
}
