// A plain stand-in for the Unity engine.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public record struct Vector3(float x, float y, float z) {
	public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
	public static Vector3 operator *(Vector3 a, float f) => new(a.x * f, a.y * f, a.z * f);
	/// <summary>
	/// Ignores y and maxMagnitudeDelta and returns a unit x–z vector; Unity rotates in 3D and moves
	/// the length toward the target's.
	/// </summary>
	public static Vector3 RotateTowards(Vector3 current, Vector3 target, float maxRadiansDelta, float maxMagnitudeDelta) {
		float a = MathF.Atan2(current.x, current.z);
		a += Math.Clamp(MathF.IEEERemainder(MathF.Atan2(target.x, target.z) - a, MathF.Tau), -maxRadiansDelta, maxRadiansDelta);
		return new(MathF.Sin(a), 0, MathF.Cos(a));
	}
}

public record struct Vector2(float x, float y) {
	public void Normalize() { float m = MathF.Sqrt(x * x + y * y); if (m > 0) (x, y) = (x / m, y / m); }
}

public static class Random {
	static float Azar() => System.Random.Shared.NextSingle() - .5f;
	public static Vector2 insideUnitCircle => new(Azar(), Azar());
}

public enum Color { white, red }
public record struct Material(Color color);
public static class Mathf { public const float Deg2Rad = MathF.PI / 180; }
public static class Time { public const float deltaTime = .02f; public static float time; }

public class GameObject {
	public string tag;
	public Vector3 position, forward = new(0, 0, 1);
	internal MonoBehaviour[] componentes;
	internal List<(string metodo, float cuando, float cada)> invokes = new();
	internal bool iniciado;
	public GameObject(params MonoBehaviour[] componentes) { foreach (var c in this.componentes = componentes) c.gameObject = this; }
	public GameObject transform => this;
	public bool CompareTag(string t) => tag == t;
	public T GetComponent<T>() => componentes.OfType<T>().FirstOrDefault();
	public void SendMessage(string methodName, object value = null) {
		foreach (var c in componentes) {
			var m = c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			m?.Invoke(c, new[] { value }[..m.GetParameters().Length]);
		}
	}
}

public class MonoBehaviour {
	public GameObject gameObject;
	public GameObject transform => gameObject;
	public T GetComponent<T>() => gameObject.GetComponent<T>();
	public void Invoke(string methodName, float time) => InvokeRepeating(methodName, time, 0);
	public void InvokeRepeating(string methodName, float time, float repeatRate) => gameObject.invokes.Add((methodName, Time.time + time, repeatRate));
	public static GameObject Instantiate(GameObject original) {
		var g = new GameObject([.. original.componentes.Select(c => (MonoBehaviour)c.MemberwiseClone())]) { tag = original.tag, position = original.position };
		Engine.scene.Add(g);
		return g;
	}
	/// <summary>
	/// Removes at once; Unity destroys after the current frame's update loop.
	/// </summary>
	public static void Destroy(GameObject obj) => Engine.scene.Remove(obj);
	public static T FindObjectOfType<T>() => Engine.scene.SelectMany(g => g.componentes.OfType<T>()).FirstOrDefault();
}

public class MeshRenderer : MonoBehaviour { public Material material; }
public class CharacterController : MonoBehaviour { public void SimpleMove(Vector3 speed) => transform.position += speed * Time.deltaTime; }
public record Collision(GameObject gameObject);

public static class Engine {
	public static List<GameObject> scene = new();
	public static void Frame() {
		foreach (var g in scene.ToArray()) {
			if (!g.iniciado) { g.iniciado = true; g.SendMessage("Awake"); g.SendMessage("Start"); }
			g.SendMessage("FixedUpdate");
			g.SendMessage("Update");
			foreach (var i in g.invokes.Where(i => i.cuando < Time.time + .01f).ToArray()) {
				g.invokes.Remove(i);
				if (i.cada > 0) g.invokes.Add(i with { cuando = i.cuando + i.cada });
				g.SendMessage(i.metodo);
			}
		}
		Time.time += Time.deltaTime;
	}
}
