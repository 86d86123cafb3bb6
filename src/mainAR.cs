using UnityEngine;

public class mainAR : MonoBehaviour {
	
	public Texture2D logo;
	public Texture2D title;
	
	
	void OnGUI(){
		
		var w = Screen.width;// get current width of screen
		
		
		// Both textures are reloaded on every GUI pass and drawn only when both exist.
		logo = (Texture2D)Resources.Load("logo"); 

		title = (Texture2D)Resources.Load("GARMERIX"); 

		
		if( (logo) && (title))
		{
			Debug.Log ("Loading logo and title");
			GUI.DrawTexture(new Rect(10, 10, 150, 36), logo);
			// Subtracting half the 250 width centres the title horizontally.
			GUI.DrawTexture(new Rect(w/2-125, 10, 250, 103), title);
		}
		else
			Debug.Log ("CError, no logo found");
	}
	
	
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void Main () {
		
	}
}
