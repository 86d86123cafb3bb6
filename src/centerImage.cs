/*
 * Draws a numbered full-screen background and checks for a webcam. Start clears hasCamera when
 * none exists, which makes OnGUI overlay a centered error image; otherwise it waits, fades out and
 * loads the "arNano" scene.
 */
using UnityEngine;
using System.Collections;

public class centerImage : MonoBehaviour {
	
	public Texture2D background;
	static WebCamDevice[] devices;

	public Texture2D  errorMessage;

	public int randomNumber = 0;


	public Font MyFont ; 
	public bool hasCamera = true;
	
	
	void OnGUI(){

		var h = Screen.height;// get current height of screen
		var w = Screen.width;// get current width of screen
		
		
		// The texture is reloaded on every GUI event; randomNumber 0 gives "1920x1200_0".
		background = (Texture2D)Resources.Load("1920x1200_" + randomNumber);

		if (background) {
					Debug.Log ("CError, no cam found");
				// Since w and h equal the screen size, both offsets are zero and the texture fills
				// the screen.
				GUI.DrawTexture (new Rect ((Screen.width - w) * 0.5f, (Screen.height - h) * 0.5f, w, h), background);
			}

		if (hasCamera == false){

			errorMessage = (Texture2D)Resources.Load("noCamera");  
			GUI.DrawTexture(new Rect((Screen.width - 535) * 0.5f, (Screen.height - 85) * 0.5f, 535, 85), errorMessage);
			
		}
		
	}


	IEnumerator Start () {

		Camera.main.SendMessage("fadeIn");
		
			WebCamDevice[] devices = WebCamTexture.devices;
			if(devices.Length == 0) {

				hasCamera = false;
				Debug.Log ("CError, no cam found");
				

			} else {
				
				Debug.Log ("Caramara Ok");

					// Five seconds of display, then two seconds for the fade before the scene
					// switch.
					yield return new WaitForSeconds (5);	

					Camera.main.SendMessage("fadeOut");
					yield return new WaitForSeconds (2);	

					Application.LoadLevel("arNano");
					
			
			}
		
		}

	void Update () {
		
	}


	void Main () {
		
		// The integer Range excludes its upper bound, so values run from 0 to 17.
		randomNumber = Random.Range (0, 18);
		Debug.Log (randomNumber);

	}
}
