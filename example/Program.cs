/*
 * Drives imagehandler outside the engine through the stub scene and input. Play empties the shared
 * static scene, makes one object tagged "1" per name, each with a sprite and a collider box, adds
 * a panel holding imagehandler and a camera, then runs the private Start by reflection. Click
 * stores the pointer and released button in the static Input fields and runs Update.
 */
using System.Reflection;
using UnityEngine;

// Does Unity's part: builds the scene, calls Start, then Update for each click given as x y screen pixels.
public static class Program {
	public static string[] names = { "4x4", "4x4hill", "ambulance", "bike game", "bus", "bus roof jumping", "candy", "Construction vehicle", "crane", "Excavotor3", "forklift", "garbg truck", "heavy excavator", "heli", "jeep", "limo", "london bus", "modern super taxi", "oil truck", "Police car", "police vs thief", "taxi", "train", "truck", "zebra hunting" };

	public static imagehandler Play(string[] images) {
		// The scene list is static, so without this each Play, as the tests call it, would keep
		// the previous run's objects.
		GameObject.scene.Clear();
		foreach (string name in images) {
			GameObject image = new GameObject(name);
			image.tag = "1";
			image.AddComponent<SpriteRenderer>();
			Collider collider = image.AddComponent<Collider>();
			// Every image gets the same box, spanning x 200 to 600 and y 150 to 450, so a click at
			// 400 300 lands on whichever image is active.
			collider.center = new Vector3(400, 300, 0);
			collider.size = new Vector3(400, 300, 1);
		}
		imagehandler handler = new GameObject("panel").AddComponent<imagehandler>();
		handler.cam = new GameObject("camera").AddComponent<Camera>();
		Call(handler, "Start");
		return handler;
	}

	public static void Click(imagehandler handler, int x, int y, int button) {
		// Like Unity, which skips Update on inactive objects, a click is dropped once the panel
		// has been turned off.
		if (!handler.gameObject.activeSelf) return;
		Input.mousePosition = new Vector3(x, y, 0);
		Input.releasedButton = button;
		Call(handler, "Update");
	}

	static void Call(imagehandler handler, string message) {
		// A missing private instance method makes GetMethod return null, so Invoke then throws.
		typeof(imagehandler).GetMethod(message, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(handler, null);
	}

	static void Main(string[] args) {
		imagehandler handler = Play(names);
		// Arguments are read in pairs with button 0; an odd last argument is ignored.
		for (int i = 0; i + 1 < args.Length; i += 2) {
			Click(handler, int.Parse(args[i]), int.Parse(args[i + 1]), 0);
		}
	}
}
