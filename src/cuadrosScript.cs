using UnityEngine;
using System.Collections;

/// <summary>
/// Frame part of the bike; the chosen frame also sets fork and chain sprites and moves the anchor
/// objects the other parts follow in the main view.
/// </summary>
public class cuadrosScript : MonoBehaviour {

	public GameObject botonanuncios;
	/// <summary>
	/// Anchors read each frame by the other part scripts while they are not in the shop, so moving
	/// one here moves that part.
	/// </summary>
	public GameObject posRuedaTrasera; 
	public GameObject posRuedaDelantera;
	public GameObject posPlato;
	public GameObject possillin;
	public GameObject posmanillar;

	public GameObject camara;

	public GameObject horquilla;
	public GameObject cadena;

	public Sprite cuadro1;
	public Sprite cuadro2;
	public Sprite cuadro3;
	public Sprite cuadro4;
	public Sprite cuadro5;
	
	public Sprite horquilla1;
	public Sprite horquilla2;
	public Sprite horquilla3;
	public Sprite horquilla4;
	public Sprite horquilla5;
	
	public Sprite cadenaC14;
	public Sprite cadenaC2;
	public Sprite cadenaC3;
	public Sprite cadenaC5;

	public GameObject colores;
	public GameObject boton;
	public GameObject panel;

	private SpriteRenderer fotos;

	private SpriteRenderer horquillas;
	private SpriteRenderer cadenas;

	private	bool estamosEnTienda;
	private	bool estamosCambiando;	//umbral para comprobar que cuando estamos en la tienda puedo cambiar el color o no


	// Use this for initialization
	void Start () {
		// Start must run before any BotonC call, since those use fotos, horquillas and cadenas
		// without a null check.
		fotos = GetComponent<SpriteRenderer> ();
		fotos.sprite = cuadro1;

		horquillas = horquilla.GetComponent<SpriteRenderer> ();
		horquillas.sprite = horquilla1;
		
		cadenas = cadena.GetComponent<SpriteRenderer> ();
		cadenas.sprite = cadenaC14;
		//posicion de los elementos deseados
		posRuedaTrasera.transform.position = new Vector2 (-3.55f, -1.44f);
		posRuedaDelantera.transform.position = new Vector2 (3.64f, -1.39f);
		posPlato.transform.position = new Vector2 (-0.547f, -1.887f);
		possillin.transform.position = new Vector2 (-1.84f, 2.25f);
		posmanillar.transform.position = new Vector2 (2.53f, 2.228f);
	}

	void OnMouseDown(){
		//al presionar por primera vez vamos a la tienda y caen los botones
		if(estamosEnTienda == false){
			botonanuncios.SetActive (false);
			//corutina para que aparezcan los botones retardados
			StartCoroutine(esperar());
			//movemos la camara y los objetos a la tienda
			camara.transform.position = new Vector3(-100,0,-10);
			// 1.1 units right of the shop camera centre (-100 + 1.1 = -98.9).
			transform.position = new Vector2(-98.9f,0);
			transform.localScale = new Vector2(1.25f,1.25f);
			//cambiamos la variable para la tienda
			estamosEnTienda = true;
		}
		//cuando estamos en la tienda , la bici vuelve a la posicion centrada y la vuelta a los colores originales
		else if(estamosEnTienda == true && estamosCambiando == false){
			// Restores everything the first branch hid; colores and boton are hidden here directly
			// because the coroutine may have shown them; one still waiting is stopped.
			botonanuncios.SetActive (true);
			StopAllCoroutines ();
			colores.SetActive (false);
			boton.SetActive(false);
			camara.transform.position = new Vector3(0,0,-10);
			transform.position = new Vector2(0,0);
			transform.localScale = new Vector2(1,1);
			estamosEnTienda= false;
		}
		//cuando estamos dentro de la tienda y pulsamos la bici que hemos cambiado de color 
		else if(estamosEnTienda == true && estamosCambiando == true){
			// Closes the panel and puts the bike back where Botonvoid moved it from, leaving the
			// player in the shop.
			panel.SetActive (false);
			StartCoroutine(esperar());
			transform.position = new Vector2(-98.9f,0);
			estamosCambiando = false;
		}
	}

	IEnumerator esperar(){
		yield return new WaitForSeconds (0.1f);
		colores.SetActive (true);
		boton.SetActive (true);

	}
	//vamos con el voladizo de la tienda (cambiamos el de estamosCambiando y aparece el verde )"pulsamos uno de los verdes volvemos al estado anterior"
	public void Botonvoid(){
		estamosCambiando = true;
		panel.SetActive (true);
		boton.SetActive (false);
		colores.SetActive(false);
		//la movemos para que desaparezca el resto del panel verde
		transform.position = new Vector2(-103,0);
	}
	//los botones con los sprites deseados
	public void BotonC1(){

		fotos.sprite = cuadro1;
		horquillas.sprite = horquilla1;
		cadenas.sprite = cadenaC14;
		//a la vez de cambiar el color , tb cambiamos la posicion de los elementos
		posRuedaTrasera.transform.position = new Vector2 (-3.55f, -1.44f);
		posRuedaDelantera.transform.position = new Vector2 (3.64f, -1.39f);
		posPlato.transform.position = new Vector2 (-0.547f, -1.887f);
		possillin.transform.position = new Vector2 (-1.84f, 2.25f);
		posmanillar.transform.position = new Vector2 (2.53f, 2.228f);
	}
	public void BotonC2(){
		fotos.sprite = cuadro2;
		horquillas.sprite = horquilla2;
		cadenas.sprite = cadenaC2;
		posRuedaTrasera.transform.position = new Vector2 (-3.72f, -1.53f);
		posRuedaDelantera.transform.position = new Vector2 (3.68f, -1.59f);
		posPlato.transform.position = new Vector2 (-0.83f, -2.011f);
		possillin.transform.position = new Vector2 (-2.101f, 2.25f);
		posmanillar.transform.position = new Vector2 (2.454f, 2.353f);

	}
	public void BotonC3(){
		fotos.sprite = cuadro3;
		horquillas.sprite = horquilla3;
		cadenas.sprite = cadenaC3;
		posRuedaTrasera.transform.position = new Vector2 (-3.64f, -1.55f);
		posRuedaDelantera.transform.position = new Vector2 (3.65f, -1.61f);
		posPlato.transform.position = new Vector2 (-0.717f, -2f);
		possillin.transform.position = new Vector2 (-2.085f, 2.483f);
		posmanillar.transform.position = new Vector2 (2.621f, 2.158f);
	}
	public void BotonC4(){
		fotos.sprite = cuadro4;
		horquillas.sprite = horquilla4;
		// Frames 1 and 4 share one chain sprite (cadenaC14), and frame 4 uses the same rear wheel
		// anchor as frame 1.
		cadenas.sprite = cadenaC14;
		posRuedaTrasera.transform.position = new Vector2 (-3.55f, -1.44f);
		posRuedaDelantera.transform.position = new Vector2 (3.68f, -1.47f);
		posPlato.transform.position = new Vector2 (-0.621f, -1.881f);
		possillin.transform.position = new Vector2 (-1.911f, 2.25f);
		posmanillar.transform.position = new Vector2 (2.517f, 2.158f);

	}
	public void BotonC5(){
		fotos.sprite = cuadro5;
		horquillas.sprite = horquilla5;
		cadenas.sprite = cadenaC5;
		posRuedaTrasera.transform.position = new Vector2 (-3.82f, -1.69f);
		posRuedaDelantera.transform.position = new Vector2 (3.88f, -1.54f);
		posPlato.transform.position = new Vector2 (-0.456f, -2.113f);
		possillin.transform.position = new Vector2 (-1.716f, 1.55f);
		posmanillar.transform.position = new Vector2 (2.663f, 2.36f);
	}
}
