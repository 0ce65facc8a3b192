// Stand-in for the Unity engine: what the scripts and their host call; no renderer, physics or sound device.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public record struct Vector3(float x, float y, float z)
{
	public static Vector3 up => new(0, 1, 0);
	public float magnitude => MathF.Sqrt(x * x + y * y + z * z);
	public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
	public static Vector3 operator -(Vector3 a, Vector3 b) => a + b * -1;
	public static Vector3 operator *(Vector3 a, float d) => new(a.x * d, a.y * d, a.z * d);
	public static Vector3 operator *(float d, Vector3 a) => a * d;
	public static Vector3 operator /(Vector3 a, float d) => a * (1 / d);
	public static float Distance(Vector3 a, Vector3 b) => (a - b).magnitude;
	public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => a + (b - a) * t;
	public override string ToString() => $"({x:0.##}, {y:0.##}, {z:0.##})";
	public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta) => Distance(current, target) <= maxDistanceDelta ? target : current + (target - current) / Distance(current, target) * maxDistanceDelta;
}

public record struct Quaternion(Vector3 eulerAngles)
{
	public static Quaternion identity => default;
	public static Quaternion Euler(float x, float y, float z) => new(new(x, y, z));
}

public record struct Color(float r, float g, float b, float a = 1);
/// <summary>
/// These are plain fields that the host and tests set themselves; Unity advances time and deltaTime
/// each frame, and scripts cannot assign them.
/// </summary>
public static class Time { public static float time, deltaTime; }
public static class Random { public static float Range(float min, float max) => min + System.Random.Shared.NextSingle() * (max - min); }
public class HideInInspector : Attribute { }

public class Object
{
	public string name;
	public static implicit operator bool(Object o) => o != null;
	/// <summary>
	/// Only a GameObject leaves the level here, and at once; any other object is ignored. Unity
	/// also destroys components, and does so at the end of the frame.
	/// </summary>
	public static void Destroy(Object obj) => GameObject.level.Remove(obj as GameObject);

	public static Object Instantiate(Object original) => Instantiate(original, ((GameObject)original).transform.position, ((GameObject)original).transform.rotation);

	public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
	{
		GameObject source = (GameObject)original, copy = new GameObject(source.name + "(Clone)") { tag = source.tag, layer = source.layer };
		// Each component is copied field by field, so array fields stay shared with the original,
		// unlike Unity, which gives the copy its own serialized arrays.
		copy.components = source.components.Select(c => (Component)c.MemberwiseClone()).ToList();
		copy.components.ForEach(c => c.gameObject = copy);
		copy.transform = copy.GetComponent<Transform>();
		(copy.transform.position, copy.transform.rotation) = (position, rotation);
		return copy;
	}
}

public class GameObject : Object
{
	// The objects of the loaded level.
	internal static List<GameObject> level = new();
	internal List<Component> components = new();
	bool active = true;
	public string tag = "Untagged";
	public int layer;
	public Transform transform;

	public GameObject(string name)
	{
		this.name = name;
		transform = AddComponent<Transform>();
		level.Add(this);
	}

	public void SetActive(bool value) => active = value;
	public static GameObject Find(string name) => level.Find(o => o.active && o.name == name);
	public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

	/// <summary>
	/// Awake is not called here, unlike Unity, which runs it at once on an active object.
	/// </summary>
	public T AddComponent<T>() where T : Component, new()
	{
		T component = new T { gameObject = this };
		components.Add(component);
		return component;
	}

	public void SendMessage(string methodName, object value = null)
	{
		foreach (Component component in components.ToArray())
		{
			MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			method?.Invoke(component, value == null ? null : new[] { value });
		}
	}
}

public class Component : Object
{
	public GameObject gameObject;
	public Transform transform => gameObject.transform;
	public string tag => gameObject.tag;
	public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component { }

public class Transform : Component
{
	public Transform parent;
	public Vector3 localPosition;
	public Quaternion rotation;
	public Vector3 eulerAngles => rotation.eulerAngles;
	/// <summary>
	/// Only the parent's position is added; Unity also applies the parent's rotation and scale.
	/// </summary>
	public Vector3 position { get => localPosition + (parent?.position ?? default); set => localPosition = value - (parent?.position ?? default); }
	// The rotation applied to (0, 0, 1).
	public Vector3 forward { get { Vector3 e = eulerAngles * (MathF.PI / 180); return new(MathF.Cos(e.x) * MathF.Sin(e.y), -MathF.Sin(e.x), MathF.Cos(e.x) * MathF.Cos(e.y)); } }
}

public class Collider : Component { public bool enabled = true; }
public class BoxCollider : Collider { }
public class Rigidbody : Component { public void MovePosition(Vector3 position) => transform.position = position; }
public struct Material { public Color color; }
public class Renderer : Component { public Material material; }
public class AudioClip : Object { }
public class AudioSource : Component { public void PlayOneShot(AudioClip clip, float volumeScale) => Console.WriteLine($"{gameObject.name} plays {clip.name} at volume {volumeScale:0.00}"); }
public static class LayerMask { public static string LayerToName(int layer) => layer < 6 ? new[] { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI" }[layer] : ""; }
// Prefabs load as blank placeholders.
public static class Resources { public static Object Load(string path) => new GameObject(path); }

public static class Application
{
	public static string loadedLevelName { get; private set; }
	// Drops the objects of the level before.
	public static void LoadLevel(string name) => (loadedLevelName, GameObject.level) = (name, new());
}

// Kept in a small file in the working folder.
public static class PlayerPrefs
{
	const string file = "PlayerPrefs.txt";
	static readonly Dictionary<string, int> prefs = File.Exists(file) ? File.ReadAllLines(file).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1])) : new();
	public static int GetInt(string key, int defaultValue) => prefs.GetValueOrDefault(key, defaultValue);
	public static void SetInt(string key, int value) => prefs[key] = value;
	public static void Save() => File.WriteAllLines(file, prefs.Select(p => p.Key + "=" + p.Value));
}
