/*
 * Each fact drives the example scene only through typed commands and then reads the scene's
 * objects back. Ordenes runs commands and fails on any error text. The small readers turn
 * positions, scales, sprite names and shown flags into values the asserts can compare. Entrar,
 * Panel and Salir are one shop visit and run in that order, each starting from the state the
 * previous one left.
 */
using UnityEngine;
using Xunit;

/// <summary>The jobs of shared/JOBS.md, each driven through the scene of example/ as typed commands.</summary>
public class TrabajosTest {

	/// <summary>
	/// xUnit builds a new instance for each fact, so every test starts from the scene just after
	/// its first frame.
	/// </summary>
	readonly Escena escena = new Escena ();

	/// <summary>
	/// Orden returns null when it accepts a command, so any error text fails the test with that
	/// message.
	/// </summary>
	void Ordenes (params string[] ordenes) {
		foreach (var orden in ordenes)
			Assert.Null (escena.Orden (orden));
	}

	/// <summary>
	/// Vector3 prints with the invariant culture as "(x, y, z)", so the expected strings don't
	/// depend on the machine's locale.
	/// </summary>
	string Posicion (string nombre) => escena[nombre].transform.position.ToString ();
	string Escala (string nombre) => escena[nombre].transform.localScale.ToString ();
	/// <summary>
	/// Only cuadro, horquilla, cadena and ruedaTrasera get a SpriteRenderer in Escena; any other
	/// name makes this throw.
	/// </summary>
	string Sprite (string nombre) => escena[nombre].GetComponent<SpriteRenderer> ().sprite.name;
	void Vistos (bool esperado, params string[] nombres) => Assert.All (nombres, n => Assert.Equal (esperado, escena[n].activeSelf));

	/// <summary>Entering a shop: camera and part moved, buttons only once 0.1 s has passed, and
	/// the part not snapped back to its anchor meanwhile. First a quick second tap leaves the shop, and
	/// no button comes back in the main view.</summary>
	void Entrar (string parte, string posicion, params string[] botones) {
		// "wait 0.1" runs five frames of 0.02 s, enough for anything the two taps scheduled to
		// finish.
		Ordenes ("tap " + parte, "tap " + parte, "wait 0.1");
		Vistos (false, botones);
		Ordenes ("tap " + parte);
		Assert.Equal ("(-100, 0, -10)", Posicion ("camara"));
		Assert.Equal ("(1.25, 1.25, 0)", Escala (parte));
		Vistos (false, "botonanuncios");
		// 0.08 s is four frames, one short of 0.1, so the buttons must still be hidden here.
		Ordenes ("wait 0.08");
		Vistos (false, botones);
		// The fifth frame brings the clock to exactly 0.1, and Frame resumes coroutines whose wake
		// time is at most the clock, so the buttons show now.
		Ordenes ("wait 0.02");
		Vistos (true, botones);
		Assert.Equal (posicion, Posicion (parte));
	}

	/// <summary>The three-state shops: the panel, then a tap that closes it and stays in the shop.</summary>
	void Panel (string parte, params string[] botones) {
		Ordenes ($"press {parte} Botonvoid");
		Vistos (true, parte + ".panel");
		Vistos (false, parte + ".colores", parte + ".boton");
		Assert.Equal ("(-103, 0, 0)", Posicion (parte));
		foreach (var boton in botones)
			Ordenes ($"press {parte} {boton}");
		Ordenes ("tap " + parte);
		Vistos (false, parte + ".panel");
		Assert.Equal ("(-98.9, 0, 0)", Posicion (parte));
		Assert.Equal ("(-100, 0, -10)", Posicion ("camara"));
		Ordenes ("wait 0.1");
		Vistos (true, parte + ".colores", parte + ".boton");
	}

	void Salir (string parte, string posicion, params string[] botones) {
		Ordenes ("tap " + parte);
		Assert.Equal ("(0, 0, -10)", Posicion ("camara"));
		Assert.Equal (posicion, Posicion (parte));
		Assert.Equal ("(1, 1, 0)", Escala (parte));
		Vistos (true, "botonanuncios");
		Vistos (false, botones);
	}

	[Fact]
	public void VistaPrincipal () {
		Assert.Equal ("(0, 0, -10)", Posicion ("camara"));
		Assert.Equal (new[] { "cuadro1", "horquilla1", "cadenaC14", "cuadro1" },
			new[] { Sprite ("cuadro"), Sprite ("horquilla"), Sprite ("cadena"), Sprite ("ruedaTrasera") });
		Assert.Equal ("(2.53, 2.228, 0)", Posicion ("manillar"));
		Assert.Equal ("(-0.547, -1.887, 0)", Posicion ("plato"));
		Assert.Equal ("(-3.55, -1.44, 0)", Posicion ("ruedaTrasera"));
		Assert.Equal ("(-1.84, 2.25, 0)", Posicion ("sillin"));
		Assert.Equal ("(3.64, -1.39, 0)", Posicion ("posRuedaDelantera"));
		Vistos (true, "botonanuncios", "anuncio");
		// Estado ends a line in " shown" only for an object with no script, no sprite and no
		// camera or anchor name that is active. This checks that no part's colores, boton or panel
		// is shown at start.
		Assert.Equal (2, escena.Estado ().Split ('\n').Count (l => l.EndsWith (" shown")));
	}

	[Fact]
	public void TiendaDelCuadro () {
		Entrar ("cuadro", "(-98.9, 0, 0)", "cuadro.colores", "cuadro.boton");
		Panel ("cuadro", "BotonC3");
		Assert.Equal (new[] { "cuadro3", "horquilla3", "cadenaC3" }, new[] { Sprite ("cuadro"), Sprite ("horquilla"), Sprite ("cadena") });
		Assert.Equal ("(-3.64, -1.55, 0)", Posicion ("posRuedaTrasera"));
		Assert.Equal ("(3.65, -1.61, 0)", Posicion ("posRuedaDelantera"));
		Assert.Equal ("(-0.717, -2, 0)", Posicion ("posPlato"));
		Assert.Equal ("(-2.085, 2.483, 0)", Posicion ("possillin"));
		Salir ("cuadro", "(0, 0, 0)", "cuadro.colores", "cuadro.boton");
		Assert.Equal ("(2.621, 2.158, 0)", Posicion ("manillar"));
		Assert.Equal ("(-3.64, -1.55, 0)", Posicion ("ruedaTrasera"));
	}

	[Fact]
	public void TiendaDelManillar () {
		// Picking frame C5 first means the manillar leaves its shop at a position set by that
		// frame.
		Ordenes ("tap cuadro", "press cuadro BotonC5", "tap cuadro");
		Entrar ("manillar", "(-98.9, 0, 0)", "manillar.colores", "manillar.boton");
		Panel ("manillar", "BotonC2");
		Assert.Equal ("horquilla2", Sprite ("horquilla"));
		Salir ("manillar", "(2.663, 2.36, 0)", "manillar.colores", "manillar.boton");
	}

	[Fact]
	public void TiendaDeLaRuedaTrasera () {
		// A press needs no tap first: Orden sends the message whatever the camera shows.
		Ordenes ("press manillar BotonC4");
		Entrar ("ruedaTrasera", "(-98.9, 0, 0)", "ruedaTrasera.colores", "ruedaTrasera.boton");
		Panel ("ruedaTrasera", "BotonC9");
		Assert.Equal (new[] { "cuadro9", "horquilla4" }, new[] { Sprite ("ruedaTrasera"), Sprite ("horquilla") });
		Ordenes ("press ruedaTrasera BotonC1");
		Assert.Equal (new[] { "cuadro1", "horquilla1" }, new[] { Sprite ("ruedaTrasera"), Sprite ("horquilla") });
		Salir ("ruedaTrasera", "(-3.55, -1.44, 0)", "ruedaTrasera.colores", "ruedaTrasera.boton");
	}

	[Fact]
	public void Plato () {
		Entrar ("plato", "(-93, 0, 0)", "plato.colores");
		Vistos (false, "anuncio");
		Salir ("plato", "(-0.547, -1.887, 0)", "plato.colores");
		Vistos (true, "anuncio");
	}

	[Fact]
	public void Sillin () {
		Entrar ("sillin", "(-97, 0, 0)", "sillin.colores");
		Salir ("sillin", "(-1.84, 2.25, 0)", "sillin.colores");
	}

	[Fact]
	public void OrdenesDesconocidas () {
		Assert.Equal ("unknown part: rueda", escena.Orden ("tap rueda"));
		// Orden only takes a method as a button if the script declares it itself and it is public,
		// so OnMouseDown is refused. The camera check shows the refused commands moved nothing.
		Assert.Equal ("unknown button: OnMouseDown", escena.Orden ("press cuadro OnMouseDown"));
		Assert.Equal ("unknown command: jump", escena.Orden ("jump"));
		Assert.Equal ("(0, 0, -10)", Posicion ("camara"));
	}
}
