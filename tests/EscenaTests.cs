using System.Linq;
using UnityEngine;
using Xunit;
using static Escena;

public class EscenaTests {
	[Fact]
	public void Andanada() {
		Cargar();
		foreach (var t in new[] { .03f, 8.03f }) {
			Hasta(t);
			// Past the first three, only the wall and one projectile 0.1 (5 × 0.02) along z
			// remain.
			Assert.Equal(new[] { new Vector3(0, 0, 10), new(0, 1, 5 * Time.deltaTime) }, Engine.scene.Skip(3).Select(g => g.position));
		}
	}

	[Fact]
	public void Impacto() {
		Cargar();
		Engine.scene.AddRange([new GameObject(new MeshRenderer()), new GameObject(new MeshRenderer()) { tag = "Pared" }]);
		Hasta(5.9f);
		var c = Engine.scene.Skip(3).ToArray();
		Assert.Equal("white red white red", string.Join(" ", c.Select(g => g.GetComponent<MeshRenderer>().material.color)));
		Hasta(6.1f);
		// The two red objects are gone by 6.1 s.
		Assert.Equal(new[] { c[0], c[2] }, Engine.scene.Skip(3));
	}

	[Fact]
	public void Personaje() {
		Cargar();
		var g = Engine.scene[2];
		while (Time.time < 1) {
			Vector3 a = g.position, f = g.forward;
			Paso();
			Assert.Equal(a + g.forward * 7 * Time.deltaTime, g.position);
			Assert.True(f.x * g.forward.x + f.z * g.forward.z > .9995f); // cos 1.8°
		}
		Assert.NotEqual(new Vector3(0, 0, 1), g.forward);
		// 81 > 64 puts it past the radius Paso checks.
		g.position = new(9, 0, 0);
		Paso();
		Assert.Equal(new Vector3(), g.position);
	}
}
