// Plays the engine, printing the scene each second.
using System.Linq;
using UnityEngine;
using static UnityEngine.Engine;

for (Escena.Cargar(); Time.time < 20;) {
	// Aiming just under the whole second keeps float drift in the 0.02 s steps from adding a step.
	Escena.Hasta(Time.time + .99f);
	System.Console.WriteLine($"{Time.time:0} s: {string.Join(", ", scene.Skip(2).Select(g => $"{g.tag} {g.position} {g.GetComponent<MeshRenderer>()?.material.color}"))}");
}

public static class Escena {
	public static void Cargar() {
		scene.Clear();
		Time.time = 0;
		scene.AddRange([
			new GameObject(new LogicaEscena { prefabPared1 = new GameObject(new MeshRenderer()) { tag = "Pared", position = new(0, 0, 10) } }),
			new GameObject(new Disparo { prefabProyectil = new GameObject(new Proyectil(), new MeshRenderer()) { tag = "Proyectil" }, puntoDisparo = new GameObject { position = new(0, 1, 0) } }),
			new GameObject(new RandomMovement { puntoInicio = new GameObject() }, new CharacterController())]);
	}

	public static void Paso() {
		Frame();
		var cuerpos = scene.Skip(3).ToArray();
		foreach (var p in cuerpos)
			foreach (var o in cuerpos.Where(o => o != p && o.position.z <= p.position.z && o.position.z > p.position.z - .1f))
				p.SendMessage("OnCollisionEnter", new Collision(o));
		var c = scene[2].position;
		// 64 = 8², so this fires beyond 8 units from the origin in x–z.
		if (c.x * c.x + c.z * c.z > 64) scene[2].SendMessage("OnTriggerEnter");
	}

	public static void Hasta(float t) { while (Time.time < t) Paso(); }
}
