// Stand-in for the Unity engine.
global using Vector3 = System.Numerics.Vector3;
using System.Collections.Generic;
using System.Linq;
using static System.Reflection.BindingFlags;

namespace UnityEngine {
public class GameObject
{
    public static List<GameObject> scene = new();
    public string name, tag; public int layer; public bool activeSelf = true; public Transform transform;
    public List<Component> components = new();
    public GameObject(string name) { this.name = name; transform = AddComponent<Transform>(); scene.Add(this); }
    /// <summary>
    /// Inactive objects are found too, while Unity's Find skips them.
    /// </summary>
    public static GameObject Find(string name) => scene.Find(o => o.name == name);
    public void SetActive(bool value) => activeSelf = value;
    public T AddComponent<T>() where T : Component, new() { var c = new T { gameObject = this }; components.Add(c); return c; }
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    /// <summary>
    /// A message with no receiver is ignored, while Unity logs an error by default.
    /// </summary>
    public void SendMessage(string methodName, params object[] value) { foreach (var c in components) c.GetType().GetMethod(methodName, Public | NonPublic | Instance)?.Invoke(c, value); }
}
public class Component
{
    public GameObject gameObject; public Transform transform => gameObject.transform; public string tag => gameObject.tag;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
    public T GetComponentInChildren<T>() => GetComponentsInChildren<T>(false).FirstOrDefault();
    /// <summary>
    /// Searches direct children only, while Unity also checks the object itself and deeper
    /// descendants.
    /// </summary>
    public T[] GetComponentsInChildren<T>(bool includeInactive) => GameObject.scene.Where(o => o.transform.parent == transform && (includeInactive || o.activeSelf)).SelectMany(o => o.components.OfType<T>()).ToArray();
    public static void Destroy(GameObject o) => GameObject.scene.Remove(o);
}
public class MonoBehaviour : Component { }
public class Transform : Component { public Vector3 position; public Transform parent; }
public class Rigidbody : Component { public Vector3 velocity; }
public class Collider : Component { }
public class Renderer : Component { public Material material = new(); }
public class Material { public Color color; }
public class ParticleSystem : Component { }
public class AudioClip { }
/// <summary>
/// isPlaying stays true until Stop, while in Unity it turns false when the clip ends.
/// </summary>
public class AudioSource : Component { public AudioClip clip; public bool isPlaying; public void Play() => isPlaying = true; public void Stop() => isPlaying = false; }
public enum Color { white, yellow }
public static class Vector3Names { extension(Vector3) { public static Vector3 forward => Vector3.UnitZ; } }
public static class Random { public static float Range(float min, float max) => min + (max - min) * System.Random.Shared.NextSingle(); }
public static class Debug { public static void Log(object message) => System.Console.WriteLine(message); }
public static class LayerMask { public static int NameToLayer(string layerName) => layerName == "Character" ? 8 : -1; }
namespace SceneManagement { public static class SceneManager { public static string loadedScene; public static void LoadScene(string sceneName) => loadedScene = sceneName; } }
}
