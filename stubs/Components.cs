// Stand-in for the Unity engine's built-in components: Camera, Physics, Collider, renderers,
// AudioSource, Animator, ParticleSystem. They keep the values they are given.
using System;

namespace UnityEngine
{
    public struct Ray
    {
        public Vector3 origin;
        public Vector3 direction;

        public Ray(Vector3 origin, Vector3 direction)
        {
            this.origin = origin;
            this.direction = direction;
        }
    }

    public struct RaycastHit
    {
        public Collider collider { get; internal set; }

        public Transform transform { get { return collider == null ? null : collider.transform; } }
    }

    public class Collider : Component { }

    /// <summary>The camera looks straight down: screen (x, y) is world (x, z), both ways.</summary>
    public class Camera : Behaviour
    {
        /// <summary>
        /// Only root objects are searched and the Camera component's enabled flag is not checked,
        /// unlike Unity, which picks the first enabled Camera tagged MainCamera anywhere in the
        /// scene.
        /// </summary>
        public static Camera main
        {
            get
            {
                foreach (GameObject root in EngineLoop.roots)
                {
                    if (root.CompareTag("MainCamera") && root.activeInHierarchy) return root.GetComponent<Camera>();
                }
                return null;
            }
        }

        public Ray ScreenPointToRay(Vector3 position)
        {
            return new Ray(new Vector3(position.x, transform.position.y, position.y), new Vector3(0, -1, 0));
        }

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            return new Vector3(position.x, position.z, transform.position.y - position.y);
        }
    }

    public static class Physics
    {
        /// <summary>Hits the active object with a Collider nearest the ray's point in x and z,
        /// within 1.5 units on each axis; among equals the highest, then the newest.</summary>
        public static bool Raycast(Ray ray, out RaycastHit hit)
        {
            // Ray direction and collider shape are ignored, unlike Unity, which casts along the
            // ray against each collider's geometry.
            hit = new RaycastHit();
            Collider best = null;
            float bestDistance = 0;
            foreach (GameObject root in EngineLoop.roots.ToArray())
            {
                foreach (Collider c in root.GetComponentsInChildren<Collider>())
                {
                    Vector3 p = c.transform.position;
                    float dx = Math.Abs(p.x - ray.origin.x), dz = Math.Abs(p.z - ray.origin.z);
                    if (dx > 1.5f || dz > 1.5f) continue;
                    float distance = dx * dx + dz * dz;
                    if (best == null || distance < bestDistance - 1e-6f
                        || Math.Abs(distance - bestDistance) <= 1e-6f && Above(c, best))
                    {
                        best = c;
                        bestDistance = distance;
                    }
                }
            }
            hit.collider = best;
            return best != null;
        }

        static bool Above(Collider a, Collider b)
        {
            float ya = a.transform.position.y, yb = b.transform.position.y;
            if (Math.Abs(ya - yb) > 1e-6f) return ya > yb;
            return a.gameObject.serial > b.gameObject.serial;
        }
    }

    public class Renderer : Component
    {
        public bool enabled = true;
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public Color color = new Color(1, 1, 1, 1);
    }

    public class LineRenderer : Renderer
    {
        public Vector3[] positions = new Vector3[0];
        public Color startColor;
        public Color endColor;

        public int positionCount
        {
            get { return positions.Length; }
            set { Array.Resize(ref positions, value); }
        }

        public void SetPosition(int index, Vector3 position) { positions[index] = position; }
    }

    /// <summary>Logs the clip it plays unless muted.</summary>
    public class AudioSource : Behaviour
    {
        public bool mute;
        public bool loop;
        public AudioClip clip;

        public void Play()
        {
            if (!mute && clip != null) Debug.Log("play: " + clip.name);
        }
    }

    public class Animator : Behaviour
    {
        public RuntimeAnimatorController runtimeAnimatorController;
        public string state;
        public readonly System.Collections.Generic.Dictionary<string, bool> parameters = new System.Collections.Generic.Dictionary<string, bool>();

        /// <summary>
        /// Parameters and Play are only stored: no state machine runs, unlike Unity's Animator.
        /// </summary>
        public void SetBool(string name, bool value) { parameters[name] = value; }

        public void Play(string stateName) { state = stateName; }
    }

    public class ParticleSystem : Component
    {
        [Obsolete] public float startSize = 1;
        [Obsolete] public float startSpeed = 1;
        [Obsolete] public float startRotation = 1;
    }
}
