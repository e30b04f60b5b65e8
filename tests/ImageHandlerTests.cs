/*
 * Checks imagehandler through Program, reading Console output to see what it logs and which link
 * the stub OpenURL prints.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

public class ImageHandlerTests {
	/// <summary>
	/// Each call swaps Console.Out for a fresh writer, so the text read back holds only that run's
	/// output.
	/// </summary>
	static StringWriter Capture() {
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		return output;
	}

	[Fact]
	public void StartShowsOneImagePickedAtRandomAndLogsIt() {
		HashSet<string> shown = new HashSet<string>();
		for (int i = 0; i < 20; i++) {
			StringWriter output = Capture();
			imagehandler handler = Program.Play(Program.names);
			Assert.Equal(new[] { handler.currentimage }, GameObject.FindGameObjectsWithTag("1"));
			Assert.Equal(handler.currentimage.name + Environment.NewLine, output.ToString());
			shown.Add(handler.currentimage.name);
		}
		// Rests on chance: twenty picks that all give the same image fail the test.
		Assert.True(shown.Count > 1);
	}

	[Fact]
	public void ClickOnShownImageOpensItsStorePageAndClosesThePanel() {
		Dictionary<string, string> pages = new Dictionary<string, string>();
		foreach (string name in Program.names) {
			StringWriter output = Capture();
			imagehandler handler = Program.Play(new[] { name });
			Program.Click(handler, 400, 300, 0);
			// The second click comes after the panel is off, so Program.Click drops it; the two
			// lines are the Start log and one link.
			Program.Click(handler, 400, 300, 0);
			string[] lines = output.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
			Assert.Equal(2, lines.Length);
			Assert.StartsWith("https://play.google.com/store/apps/details?id=", lines[1]);
			Assert.False(handler.gameObject.activeSelf);
			// Dictionary.Add throws on a repeated link, so every name must open a different page.
			pages.Add(lines[1], name);
		}
		Assert.Equal("taxi", pages["https://play.google.com/store/apps/details?id=com.TelreTro.RealTaxiDriverSimulator"]);
	}

	[Fact]
	public void OtherClicksOpenNothingAndKeepThePanel() {
		StringWriter output = Capture();
		imagehandler handler = Program.Play(Program.names);
		Collider other = new GameObject("close").AddComponent<Collider>();
		other.center = new Vector3(100, 100, 0);
		other.size = new Vector3(50, 50, 1);
		// A click outside every box, a release of button 1 over the image, and a click on the
		// extra box must each leave the output at the Start log alone.
		Program.Click(handler, 50, 50, 0);
		Program.Click(handler, 400, 300, 1);
		// The extra box spans 75 to 125 on x and y, so this point lies in it and left of every
		// image box, which starts at x 200.
		Program.Click(handler, 100, 100, 0);
		Assert.Equal(handler.currentimage.name + Environment.NewLine, output.ToString());
		Assert.True(handler.gameObject.activeSelf);
	}
}
