using UnityEngine;

/// <summary>
/// Draws a full-screen texture whose alpha moves toward 0 or 1 each GUI pass, clamped so repeated
/// calls never overshoot.
/// </summary>
public class FadeInOut : MonoBehaviour {

	public Texture2D fadeOutTexture;	// Texture drawn during the fading
	public float fadeSpeed = 0.3f;		// alpha change per second

	public int drawDepth = -1000;		// low number means it's drawn on top
	
	private float alpha = 1.0f;			// alpha is the transparency of the texture of black or transparent
	private int fadeDir = -1;			// -1 fades in, 1 fades out


	void OnGUI(){

		// At 0.3 per second a full fade takes about 3.3 seconds.
		if (Event.current.type == EventType.Repaint)
			alpha += fadeDir * fadeSpeed * Time.deltaTime;
	
		alpha = Mathf.Clamp01(alpha);

		// Changes exposure of the texture
		
		GUI.color = new Color(GUI.color.r, GUI.color.g,GUI.color.b, alpha);

		// Set before drawing so the overlay sorts above other OnGUI scripts.
		GUI.depth = drawDepth;

		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), fadeOutTexture);
	}
	

	public void fadeIn(){

		fadeDir = -1;
		
	}
	
	public void fadeOut(){
		
		fadeDir = 1;
	}

	// Use this for initialization
	void Start () {

		// Starts fully opaque so the first frames fade in from the overlay.
		alpha = 1;
		fadeIn();	
	}

	void Main () {

	}
}
