/*
 * Toggles this object between its anchor and a shop view at x -97 on each click. Update follows
 * the anchor only outside the shop. Entering shows colores after 0.1 s; leaving stops that wait,
 * hides colores and restores the camera, position and scale.
 */
using UnityEngine;
using System.Collections;

public class sillincript : MonoBehaviour {

	public GameObject botonanuncios;
	public GameObject posicion;
	public GameObject camara;
	public GameObject colores;

	private	bool estamosEnTienda;

	// Update is called once per frame
	void Update () {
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
			transform.position = new Vector2(-97,0);
			transform.localScale = new Vector2(1.25f,1.25f);
			
		}
		else if(estamosEnTienda == true){
			botonanuncios.SetActive (true);
			StopAllCoroutines ();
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
