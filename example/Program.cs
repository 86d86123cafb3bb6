// The start, doing Unity's part: it builds what the scenes hold and plays them.
using UnityEngine;

public static class Program {
	public static void Main() {
		Player.scenes["start"] = () => {
			var camera = new GameObject("Main Camera");
			camera.AddComponent<Camera>();
			camera.AddComponent<FadeInOut>().fadeOutTexture = new Texture2D { name = "blank" };
			camera.AddComponent<centerImage>();
		};
		Player.scenes["arNano"] = () => new GameObject("AR").AddComponent<mainAR>();
		Player.Play("start", 10, 0.25f);
	}
}
