using System.Globalization;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Does the Unity scene's part: builds the bike's objects, fills every public field of the scripts
/// as the editor would (sprites are blank placeholders named after their field), and takes the
/// player's typed commands.
/// </summary>
public class Escena {

	const decimal paso = 0.02m;	// the length of one frame while time passes
	readonly Scene escena = new Scene ();
	readonly Dictionary<string, Sprite> sprites = new Dictionary<string, Sprite> ();

	public Escena () {
		escena.Create ("camara").transform.position = new Vector3 (0, 0, -10);
		escena.Create ("botonanuncios");
		escena.Create ("anuncio");
		escena.Create ("horquilla").AddComponent<SpriteRenderer> ();
		escena.Create ("cadena").AddComponent<SpriteRenderer> ();
		foreach (var ancla in new[] { "posRuedaTrasera", "posRuedaDelantera", "posPlato", "possillin", "posmanillar" })
			escena.Create (ancla);
		Parte<cuadrosScript> ("cuadro", null).AddComponent<SpriteRenderer> ();
		Parte<manillarscript> ("manillar", "posmanillar");
		Parte<platocadenabielascript> ("plato", "posPlato");
		Parte<ruedaTraseraScript> ("ruedaTrasera", "posRuedaTrasera").AddComponent<SpriteRenderer> ();
		Parte<sillincript> ("sillin", "possillin");
		escena.Frame (0);
	}

	public GameObject this [string nombre] => escena.gameObjects.FirstOrDefault (o => o.name == nombre);

	/// <summary>Each part has its own colores, boton and panel, hidden at first; posicion is its anchor.</summary>
	GameObject Parte<T> (string nombre, string ancla) where T : MonoBehaviour, new() {
		var parte = escena.Create (nombre);
		var script = parte.AddComponent<T> ();
		foreach (var campo in typeof (T).GetFields ()) {
			if (campo.FieldType == typeof (Sprite))
				campo.SetValue (script, sprites.TryGetValue (campo.Name, out var sprite) ? sprite : sprites[campo.Name] = new Sprite { name = campo.Name });
			else if (campo.Name is "colores" or "boton" or "panel") {
				var propio = escena.Create (nombre + "." + campo.Name);
				propio.SetActive (false);
				campo.SetValue (script, propio);
			} else
				campo.SetValue (script, this [campo.Name == "posicion" ? ancla : campo.Name]);
		}
		return parte;
	}

	/// <summary>Runs one command (tap PART, press PART BUTTON, wait SECONDS) and its frames;
	/// returns what was wrong with it, or null.</summary>
	public string Orden (string linea) {
		var palabras = linea.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		var parte = palabras.Length > 1 ? this [palabras[1]]?.GetComponent<MonoBehaviour> () : null;
		switch (palabras) {
		case ["tap", _] when parte != null:
			parte.gameObject.SendMessage ("OnMouseDown");
			break;
		case ["press", _, var boton] when parte != null:
			if (parte.GetType ().GetMethod (boton, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly) == null)
				return "unknown button: " + boton;
			parte.gameObject.SendMessage (boton);
			break;
		case ["wait", var texto] when decimal.TryParse (texto, CultureInfo.InvariantCulture, out var segundos):
			for (; segundos > 0; segundos -= paso)
				escena.Frame (Math.Min (paso, segundos));
			return null;
		case ["tap", _] or ["press", _, _]:
			return "unknown part: " + palabras[1];
		default:
			return "unknown command: " + linea;
		}
		escena.Frame (0);	// a tap or a press takes no time
		return null;
	}

	/// <summary>A line an object: positions of the camera, the anchors and the parts, the parts'
	/// scale, each sprite, and whether each button and panel is shown.</summary>
	public string Estado () => string.Join ("\n", escena.gameObjects.Select (o => {
		var sprite = o.GetComponent<SpriteRenderer> ()?.sprite?.name;
		if (o.GetComponent<MonoBehaviour> () != null)
			return $"{o.name} {o.transform.position} scale {o.transform.localScale} {sprite}".TrimEnd ();
		if (sprite != null)
			return $"{o.name} {sprite}";
		if (o.name == "camara" || o.name.StartsWith ("pos"))
			return $"{o.name} {o.transform.position}";
		return $"{o.name} {(o.activeSelf ? "shown" : "hidden")}";
	}));
}
