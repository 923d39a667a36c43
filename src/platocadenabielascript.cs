/*
 * Moves this object between its anchor and a shop view on each click. While the flag is false,
 * Update copies the anchor's position every frame. The first click hides both ad objects, sends
 * the camera and the object to the shop and shows colores after 0.1 s. The second click reverses
 * each of those steps.
 */
using UnityEngine;
using System.Collections;

public class platocadenabielascript : MonoBehaviour {

	public GameObject anuncio;
	public GameObject botonanuncios;
	public GameObject posicion;
	public GameObject camara;

	public GameObject colores;

	private	bool estamosEnTienda;

	// Update is called once per frame
	void Update () {
		//si no estamos en la tienda , movemos el objeto a la posicion indicada
		if (estamosEnTienda == false) {
			transform.position = posicion.transform.position;
		}
	}

	void OnMouseDown(){
		if(estamosEnTienda == false){
			botonanuncios.SetActive (false);
			anuncio.SetActive (false);
			StartCoroutine(esperar());
			estamosEnTienda = true;
			camara.transform.position = new Vector3(-100,0,-10);
			transform.position = new Vector2(-93,0);
			transform.localScale = new Vector2(1.25f,1.25f);
			
		}
		else if(estamosEnTienda == true){
			botonanuncios.SetActive (true);
			// Stops a pending esperar so colores cannot reappear after leaving.
			StopAllCoroutines ();
			anuncio.SetActive (true);
			colores.SetActive (false);
			camara.transform.position = new Vector3(0,0,-10);
			transform.position = posicion.transform.position;
			transform.localScale = new Vector2(1,1);
			estamosEnTienda= false;
		}	
	}
	
	IEnumerator esperar(){
		yield return new WaitForSeconds (0.1f);
		colores.SetActive (true);
		
	}

}
