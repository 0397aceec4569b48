// A plain stand-in for the Unity engine, for the scripts and the host that drives them.
using System.Collections;
using System.Linq;
using System.Reflection;
using V = System.Numerics.Vector2;

namespace UnityEngine
{
    public class GameObject
    {
        public Component[] components;
        public Transform transform = new();
        public bool destroyed;
        public GameObject(params Component[] components) { this.components = components; foreach (var c in components) c.gameObject = this; }
        public void SendMessage(string name) { foreach (var c in components) c.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(c, null); }
    }

    public class Component
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.components.OfType<T>().FirstOrDefault();
    }

    public class MonoBehaviour : Component
    {
        // no clock runs here
        public void StartCoroutine(IEnumerator routine) { while (routine.MoveNext()) { } }
        /// <summary>
        /// Only sets a flag, unlike Unity, where Destroy removes the object at the end of the
        /// frame.
        /// </summary>
        public static void Destroy(GameObject obj) => obj.destroyed = true;
    }

    public class Transform { public V position; }
    public static class Vector2
    {
        public static V MoveTowards(V current, V target, float maxDistanceDelta) =>
            V.Distance(current, target) <= maxDistanceDelta ? target : current + V.Normalize(target - current) * maxDistanceDelta;
    }
    public class Sprite { }
    public class Animator : Component { public string trigger; public void SetTrigger(string name) => trigger = name; }
    public class CircleCollider2D : Component { public bool enabled = true; }
    public record WaitForSeconds(float seconds);
    public record struct Resolution(int height);
    public static class Screen { public static Resolution currentResolution; }
    public static class Time { public static float deltaTime; }
    public static class PlayerPrefs
    {
        static Hashtable table = new();
        /// <summary>
        /// Values live in memory for this process only, unlike Unity's PlayerPrefs, which are saved
        /// between runs.
        /// </summary>
        public static int GetInt(string key, int defaultValue) => (int?)table[key] ?? defaultValue;
        public static void SetInt(string key, int value) => table[key] = value;
    }
    public enum KeyCode { Escape }
    public static class Input { public static KeyCode? keyDown; public static bool GetKeyDown(KeyCode key) => keyDown == key; }
    /// <summary>
    /// Quit only records the call here; in Unity it closes the player.
    /// </summary>
    public static class Application { public static bool quit; public static void Quit() => quit = true; }
}

namespace UnityEngine.UI
{
    public class Image : Component { public Sprite sprite; public bool raycastTarget = true; }
    public class Text { public string text; }
}

namespace UnityEngine.EventSystems
{
    public interface IPointerDownHandler { void OnPointerDown(PointerEventData eventData); }
    public class PointerEventData { }
}

