// A plain stand-in for the Unity engine.
using System.Collections;

namespace UnityEngine
{
	public class SerializeField : Attribute
	{
	}

	public class HideInInspector : Attribute
	{
	}

	public record struct Vector3(float x, float y, float z)
	{
		public static Vector3 up = new Vector3(0, 1, 0);

		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator *(Vector3 a, float d)
		{
			return new Vector3(a.x * d, a.y * d, a.z * d);
		}

		public override string ToString()
		{
			return $"({x}, {y}, {z})";
		}
	}

	public class Transform
	{
		public Vector3 position;
	}

	public class Component
	{
		public GameObject gameObject;
	}

	public class GameObject
	{
		public Transform transform = new Transform();
		public bool activeSelf;
		Component component;

		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		/// <summary>
		/// Replaces any earlier component; Unity keeps them all.
		/// </summary>
		public T AddComponent<T>() where T : Component, new()
		{
			component = new T { gameObject = this };
			return (T)component;
		}

		public T GetComponent<T>()
		{
			return component is T found ? found : default;
		}
	}

	public class Animator : Component
	{
		Dictionary<string, bool> bools = new Dictionary<string, bool>();

		public void SetBool(string name, bool value)
		{
			bools[name] = value;
		}

		public bool GetBool(string name)
		{
			return bools.GetValueOrDefault(name);
		}
	}

	public record WaitForSeconds(float seconds);

	public class MonoBehaviour : Component
	{
		/// <summary>
		/// Runs the routine through at once, ignoring yielded waits; Unity resumes it over frames.
		/// </summary>
		public void StartCoroutine(IEnumerator routine)
		{
			while (routine.MoveNext())
			{
			}
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text;
	}
}
