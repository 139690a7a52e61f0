// Stand-in for the Unity engine: only what the scripts and the example use.
using System.Reflection;

namespace UnityEngine;

public struct Vector3(float x, float y, float z)
{
	public float x = x, y = y, z = z;
	public static Vector3 zero => default;
	public float magnitude => MathF.Sqrt(x * x + y * y + z * z);
	public Vector3 normalized => this * (1 / magnitude);
	public static float Distance(Vector3 a, Vector3 b) => (a - b).magnitude;
	public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
	public static Vector3 operator -(Vector3 a, Vector3 b) => a + b * -1;
	public static Vector3 operator *(Vector3 a, float d) => new(a.x * d, a.y * d, a.z * d);
}

public struct Quaternion;

public static class Time
{
	/// <summary>
	/// In this stub every frame lasts 0.125 seconds, unlike Unity, which reports the measured time
	/// of the last frame.
	/// </summary>
	public static float deltaTime => 0.125f;
}

public class Transform
{
	public Vector3 position;
	public Quaternion rotation;
}

public class Object
{
	/// <summary>
	/// This stub ignores the rotation argument, unlike Unity, which applies it to the copy.
	/// </summary>
	public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
	{
		var copy = new GameObject();
		copy.transform.position = position;
		foreach (var component in original.components)
		{
			var clone = (Component)component.MemberwiseClone();
			clone.gameObject = copy;
			copy.components.Add(clone);
		}
		return copy;
	}
}

public class GameObject
{
	public static List<GameObject> scene = new();
	public Transform transform = new();
	public List<Component> components = new();

	public GameObject() => scene.Add(this);

	public T AddComponent<T>() where T : Component, new()
	{
		components.Add(new T { gameObject = this });
		return (T)components.Last();
	}

	public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

	public void SendMessage(string name)
	{
		foreach (var component in components)
		{
			component.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance)?.Invoke(component, null);
		}
	}
}

public class Component : Object
{
	public GameObject gameObject;
	public Transform transform => gameObject.transform;
	public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component;

public class Animator : Component
{
	public string trigger;
	public void SetTrigger(string name) => trigger = name;
}

public class AudioSource : Component
{
	public int plays;
	public void Play() => plays++;
}
