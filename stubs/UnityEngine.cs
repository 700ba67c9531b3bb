// Stand-in for the Unity engine: prints what a player would see or hear.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class Object
{
  public virtual string name { get; set; }

  public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
  {
    // Gives a new object with the original's name and fresh components, unlike Unity, which copies
    // field values and children and adds "(Clone)" to the name.
    GameObject copy = new(original.name);
    foreach (Component component in original.components)
      copy.AddComponent(component.GetType());
    return copy;
  }

  /// <summary>
  /// Only prints and unparents, so the object stays in the scene, active and findable, unlike
  /// Unity, which removes it after the current update.
  /// </summary>
  public static void Destroy(GameObject obj, float t = 0)
  {
    Console.WriteLine("destroy " + obj.name);
    obj.transform.parent = null;
  }

  public static T[] FindObjectsOfType<T>() => GameObject.scene.Where(o => o.activeSelf).OfType<T>().ToArray();
}

public class GameObject : Object
{
  internal static List<GameObject> scene = [];
  internal List<Component> components = [];
  public Transform transform;
  public bool activeSelf = true;

  public GameObject(string name)
  {
    this.name = name;
    transform = new Transform { gameObject = this };
    scene.Add(this);
  }

  public void SetActive(bool value) => Console.WriteLine(name + ((activeSelf = value) ? " shown" : " hidden"));

  public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

  public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

  public Component AddComponent(Type type)
  {
    Component component = (Component)Activator.CreateInstance(type);
    component.gameObject = this;
    components.Add(component);
    Call(component, "Awake", null);
    return component;
  }

  public void SendMessage(string methodName, object value = null) => components.ForEach(component => Call(component, methodName, value));

  static void Call(Component component, string methodName, object value)
  {
    MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
    method?.Invoke(component, method.GetParameters().Length == 0 ? null : [value]);
  }

  public static GameObject Find(string name) => scene.LastOrDefault(o => o.activeSelf && o.name == name);
}

public class Component : Object
{
  public GameObject gameObject;
  public Transform transform => gameObject.transform;
  public override string name => gameObject.name;
  public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class Transform : Component, IEnumerable
{
  public Transform parent;
  public Vector3 position;

  public void SetParent(Transform parent)
  {
    this.parent = parent;
    Console.WriteLine(name + " in " + parent.name);
  }

  public Transform Find(string name) => this.Cast<Transform>().FirstOrDefault(child => child.name == name);

  public IEnumerator GetEnumerator() => GameObject.scene.Select(o => o.transform).Where(child => child.parent == this).GetEnumerator();
}

public class MonoBehaviour : Component
{
  /// <summary>
  /// Runs every step at once, unlike Unity, which resumes a coroutine over later frames.
  /// </summary>
  public void StartCoroutine(IEnumerator routine)
  {
    while (routine.MoveNext()) { }
  }
}

public class ParticleSystem : Component
{
  public Color startColor { set => Console.WriteLine(name + " colour " + value); }
}

public class AudioSource : Component
{
  public void PlayOneShot(AudioClip clip) => Console.WriteLine("play " + clip.name);
}

public class AudioClip : Object { }
public class Sprite : Object { }
public struct Vector3 { public static Vector3 zero; }
public struct Quaternion { public static Quaternion identity; }
public record struct Color(float r, float g, float b);
public record struct Color32(byte r, byte g, byte b, byte a);

public static class Random
{
  public static int Range(int min, int max) => System.Random.Shared.Next(min, max);
}

public static class Application
{
  public static string companyName = "DefaultCompany";
  public static void OpenURL(string url) => Console.WriteLine("open " + url);
  public static void Quit() => Console.WriteLine("quit");
}

public static class PlayerPrefs
{
  static Dictionary<string, int> prefs = [];
  public static void SetInt(string key, int value) => prefs[key] = value;
  public static int GetInt(string key) => prefs.GetValueOrDefault(key);
  public static void DeleteAll() => prefs.Clear();
  /// <summary>
  /// Does nothing, unlike Unity, which writes the prefs to disk.
  /// </summary>
  public static void Save() { }
}

public static class ScreenCapture
{
  public static void CaptureScreenshot(string filename) => Console.WriteLine("screenshot " + filename);
}

public static class Resources
{
  // The prefab names one component a line.
  public static GameObject Load(string path)
  {
    GameObject prefab = new(Path.GetFileName(path));
    foreach (string component in File.ReadAllLines(AppContext.BaseDirectory + "src/Resources/" + path + ".prefab"))
      prefab.AddComponent(Type.GetType("UnityEngine." + component));
    return prefab;
  }
}
