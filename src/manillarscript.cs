using UnityEngine;
using System.Collections;

/// <summary>
/// Handlebar part: it holds the fork sprite and follows the posmanillar anchor set by the frame
/// script.
/// </summary>
public class manillarscript : MonoBehaviour {

	public GameObject botonanuncios;
	public GameObject posicion;
	public GameObject camara;
	
	public GameObject horquilla;
	public Sprite horquilla1;
	public Sprite horquilla2;
	public Sprite horquilla3;
	public Sprite horquilla4;

	public GameObject colores;
	public GameObject boton;
	public GameObject panel;
	
	private SpriteRenderer horquillas;
	
	private	bool estamosEnTienda;
	private	bool estamosCambiando;	//umbral para comprobar que cuando estamos en la tienda puedo cambiar el color o no

	
	// Use this for initialization
	void Start () {
		
		horquillas = horquilla.GetComponent<SpriteRenderer> ();
		horquillas.sprite = horquilla1;
		
	}
	
	/// <summary>
	/// Following the anchor each frame is what keeps it on the chosen frame; it stops in the shop
	/// so the shop position is not overwritten.
	/// </summary>
	void Update(){
		if (estamosEnTienda == false) {
			transform.position = posicion.transform.position;
		}
		
	}
	
	void OnMouseDown(){
		//al presionar por primera vez vamos a la tienda y caen los botones
		if(estamosEnTienda == false){
			botonanuncios.SetActive (false);
			//corutina para que aparezcan los botones retardados
			StartCoroutine(esperar());
			// Set before the camera moves so the Update on that frame no longer snaps the part
			// back to its anchor.
			estamosEnTienda = true;
			//movemos la camara y los objetos a la tienda
			camara.transform.position = new Vector3(-100,0,-10);
			transform.position = new Vector2(-98.9f,0);
			transform.localScale = new Vector2(1.25f,1.25f);
			
		}
		//cuando estamos en la tienda , la bici vuelve a la posicion centrada y la vuelta a los colores originales
		else if(estamosEnTienda == true && estamosCambiando == false){
			botonanuncios.SetActive (true);
			StopAllCoroutines ();
			colores.SetActive (false);
			boton.SetActive(false);
			camara.transform.position = new Vector3(0,0,-10);
			// Goes back to the live anchor, not to the origin, because the frame may have moved
			// it.
			transform.position = posicion.transform.position;
			transform.localScale = new Vector2(1,1);
			estamosEnTienda= false;
		}
		//cuando estamos dentro de la tienda y pulsamos la bici que hemos cambiado de color 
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
		
		horquillas.sprite = horquilla1;

	}
	public void BotonC2(){
		horquillas.sprite = horquilla2;
		
	}
	public void BotonC3(){
		horquillas.sprite = horquilla3;
	}
	public void BotonC4(){
		horquillas.sprite = horquilla4;
		
	}
}
