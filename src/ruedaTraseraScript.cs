/*
 * Runs a three-state click cycle for an object whose own sprite and a separate fork sprite can be
 * swapped. Outside the shop, Update pins the object to its anchor each frame. The first click
 * enters the shop and shows colores and boton after 0.1 s. Botonvoid switches to changing mode
 * with the panel shown. A click in that mode hides the panel and brings the options back; any
 * other click in the shop leaves it.
 */
using UnityEngine;
using System.Collections;

public class ruedaTraseraScript : MonoBehaviour {

	public GameObject botonanuncios;
	public GameObject posicion;
	public GameObject camara;

	public GameObject horquilla;

	public Sprite cuadro1;
	public Sprite cuadro2;
	public Sprite cuadro3;
	public Sprite cuadro4;
	public Sprite cuadro5;
	public Sprite cuadro6;
	public Sprite cuadro7;
	public Sprite cuadro8;
	public Sprite cuadro9;

	public Sprite horquilla1;

	public GameObject colores;
	public GameObject boton;
	public GameObject panel;
	
	private SpriteRenderer fotos;
	private SpriteRenderer horquillas;
	
	private	bool estamosEnTienda;
	private	bool estamosCambiando;



	// Use this for initialization
	void Start () {
		fotos = GetComponent<SpriteRenderer> ();
		fotos.sprite = cuadro1;
		horquillas = horquilla.GetComponent<SpriteRenderer> ();
		horquillas.sprite = horquilla1;
	}

	void Update(){
		if (estamosEnTienda == false) {
			transform.position = posicion.transform.position;
		}
		
	}


	void OnMouseDown(){
		if(estamosEnTienda == false){
			botonanuncios.SetActive (false);
			StartCoroutine(esperar());
			estamosEnTienda = true;
			camara.transform.position = new Vector3(-100,0,-10);
			transform.position = new Vector2(-98.9f,0);
			transform.localScale = new Vector2(1.25f,1.25f);

		}
		else if(estamosEnTienda == true && estamosCambiando == false){
			botonanuncios.SetActive (true);
			StopAllCoroutines ();
			colores.SetActive (false);
			boton.SetActive(false);
			camara.transform.position = new Vector3(0,0,-10);
			transform.position = posicion.transform.position;
			transform.localScale = new Vector2(1,1);
			estamosEnTienda= false;
		}
		else if(estamosEnTienda == true && estamosCambiando == true){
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
	
	public void Botonvoid(){
		estamosCambiando = true;
		panel.SetActive (true);
		boton.SetActive (false);
		colores.SetActive(false);
		// x -103 differs from the shop spot at -98.9, which the next click restores.
		transform.position = new Vector2(-103,0);
	}
	public void BotonC1(){
		
		// Only BotonC1 also resets the fork. The other buttons change this sprite alone, so the
		// fork keeps its last sprite.
		fotos.sprite = cuadro1;
		horquillas.sprite = horquilla1;
	}
	public void BotonC2(){
		fotos.sprite = cuadro2;
		
	}
	public void BotonC3(){
		fotos.sprite = cuadro3;
	}
	public void BotonC4(){
		fotos.sprite = cuadro4;
		
	}
	public void BotonC5(){
		fotos.sprite = cuadro5;
	}
	public void BotonC6(){
		fotos.sprite = cuadro6;
	}
	public void BotonC7(){
		fotos.sprite = cuadro7;
	}
	public void BotonC8(){
		fotos.sprite = cuadro8;
	}
	public void BotonC9(){
		fotos.sprite = cuadro9;
	}
}
