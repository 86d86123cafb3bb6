/*
 * Plays the example scenes with a chosen webcam count, captures all console output, and checks it
 * for the expected draw and log lines.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// One class: the engine's state is static, so the scenes play one at a time.
public class SceneTests {
	static string Play(int webcams) {
		WebCamTexture.devices = new WebCamDevice[webcams];
		var output = new StringWriter();
		Console.SetOut(output);
		Program.Main();
		return output.ToString();
	}

	[Fact]
	public void WithoutWebcamTheStartScreenFadesInAndStays() {
		var output = Play(0);
		// The output must open with a number from 0 to 17, followed later by a 0s draw of the
		// 1920x1200_ image ending in that same number.
		Assert.Matches(@"(?s)^(1[0-7]|\d)\n.*\n0s draw 1920x1200_\1 \(0, 0, 1920, 1200\)", output);
		Assert.Contains("\n0s draw blank (0, 0, 1920, 1200) alpha 0.925 depth -1000", output);
		Assert.Contains("\n9.75s draw blank (0, 0, 1920, 1200) alpha 0 depth", output);
		Assert.Contains("\n9.75s draw noCamera (692.5, 557.5, 535, 85)", output);
	}

	[Fact]
	public void WithWebcamTheStartScreenFadesOutIntoTheArOverlay() {
		var output = Play(1);
		Assert.Contains("\n5s draw blank (0, 0, 1920, 1200) alpha 0.075", output);
		Assert.Contains("\n7.25s draw logo (10, 10, 150, 36)", output);
		Assert.Contains("\n7.25s draw GARMERIX (835, 10, 250, 103)", output);
	}

	[Fact]
	public void WithoutTheTitleTheArOverlayLogsAnErrorAndDrawsNeither() {
		var title = Path.Combine(AppContext.BaseDirectory, "Resources", "GARMERIX.png");
		var away = Path.Combine(AppContext.BaseDirectory, "GARMERIX.png");
		// With the title out of Resources, Load returns null for it, and the finally block moves
		// it back so later tests still find it.
		File.Move(title, away);
		try {
			var output = Play(1);
			Assert.Contains("CError, no logo found", output);
			Assert.DoesNotContain("draw logo", output);
		} finally {
			File.Move(away, title);
		}
	}
}
