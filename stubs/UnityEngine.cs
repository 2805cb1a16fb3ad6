// A plain stand-in for the Unity engine: only what src/ calls and example/ needs to play the engine's part.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public record struct Vector2(float x, float y);
    public record struct Vector3(float x, float y, float z);
    public record struct Color(float r, float g, float b, float a);
    public record struct LayerMask(int value);
    public record struct Ray(Vector3 origin);
    public struct RaycastHit { public Vector3 point; }
    public class Transform { public Vector3 position; }
    public class Material { public Color color; }

    public class Object
    {
        public static readonly List<GameObject> made = new List<GameObject>();
        public static GameObject Instantiate(GameObject original)
        {
            // The clone gets a fresh Transform at the origin and an active state of true, unlike
            // Unity, which copies the original's position and active state.
            made.Add(new GameObject(original.components.Select(c => (Component)c.MemberwiseClone()).ToArray()) { tag = original.tag });
            return made.Last();
        }
    }

    public class GameObject
    {
        internal readonly Component[] components;
        public string tag;
        public bool activeSelf = true;
        public Transform transform = new Transform();
        public GameObject(params Component[] components)
        {
            this.components = components;
            foreach (Component c in components) c.gameObject = this;
        }
        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public void SetActive(bool value) => activeSelf = value;
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public string tag => gameObject.tag;
        // As the engine calls Start, Update and OnTriggerEnter.
        public void SendMessage(string methodName, params object[] args) =>
            GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, args);
    }

    public class MonoBehaviour : Component { }
    public class Collider : Component { }
    public class Renderer : Component { public Material sharedMaterial; }

    public static class Random
    {
        static readonly System.Random random = new System.Random();
        public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
    }

    public static class Input
    {
        public static Vector3 mousePosition;
        public static bool leftButtonUp;
        public static bool GetMouseButtonUp(int button) => button == 0 && leftButtonUp;
    }

    // Looks straight down: world (x, z) = screen (x, y).
    public class Camera
    {
        public static Camera main = new Camera();
        public Ray ScreenPointToRay(Vector3 point) => new Ray(new Vector3(point.x, 10, point.y));
    }

    // The world is flat ground on layer 0.
    public static class Physics
    {
        public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance, LayerMask mask)
        {
            // This ignores maxDistance and hits whenever the mask includes layer 0, unlike Unity,
            // which tests real colliders along the ray.
            hit = new RaycastHit { point = ray.origin with { y = 0 } };
            return (mask.value & 1) != 0;
        }
    }
}

namespace UnityEngine.UI
{
    public class RectTransform { public Vector2 sizeDelta; }
    public class Image : Component { public Color color; public RectTransform rectTransform = new RectTransform(); }
    public class Text : Component { public string text; }
    public class Button : Component { }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static Action<string> builder;
        public static void LoadScene(string sceneName) { Object.made.Clear(); builder(sceneName); }
    }
}
