// Starts the game's scenes on the stand-in engine and prints what the scripts computed.
using System;
using UnityEngine;

public static class Program {
	/// <summary>
	/// Each Engine.Frame adds Time.deltaTime (0.02) to Time.time, so Frames(150) is three seconds
	/// of game time.
	/// </summary>
	static void Frames(int count) {
		for (int i = 0; i < count; i++)
			Engine.Frame();
	}

	public static void Main() {
		Console.WriteLine("== Launch, screen " + Screen.width + "x" + Screen.height);
		GlobalData data = Scenes.Launch();
		// Scripts added before any frame wake only when Engine.Frame runs, so this frame comes
		// before their values are read below.
		Engine.Frame();
		_Option option = data.option;
		Console.WriteLine("device model " + data.DeviceModel + ", half camera height " + data.HalfCameraHeight);
		Console.WriteLine("options: music " + option.musicVolume + ", sound " + option.soundVolume + ", reel (" + option.reelPosX + ", " + option.reelPosY + "), vibration " + option.vibration);
		Console.WriteLine("album: " + data.GetEnableFishAlbum() + " of 56 fish caught");

		Console.WriteLine("== Map screen");
		// An additive load destroys nothing, so the objects from earlier scenes stay on for this
		// one.
		Engine.LoadScene(true);
		MapPointer[] pointers = Scenes.MapScreen();
		Frames(150);
		Console.WriteLine("camera at rest at " + Camera.main.transform.position);
		// Child 2 of map 1's pointer is projected to screen pixels. The press and release then
		// carry the point where a tap on it would fall.
		Vector3 press = Camera.main.WorldToScreenPoint(pointers[1].transform.GetChild(2).position);
		Console.WriteLine("mouse press and release at " + press + " on map 1's pointer");
		pointers[1].gameObject.SendMessage("MouseButtonDown", press);
		pointers[1].gameObject.SendMessage("MouseButtonUp", press);
		Frames(100);
		Console.WriteLine("chosen map " + GameData.Instance().mapIndex + ", camera at " + Camera.main.transform.position);

		Console.WriteLine("== Fishing scene");
		Engine.LoadScene(true);
		LureShot shot = Scenes.FishingScene();
		Engine.Frame();
		// The frame above woke the scene, and the boat instance is then expected as boatPos's
		// first child.
		Transform boat = ((BoatManager)UnityEngine.Object.FindObjectOfType(typeof(BoatManager))).boatPos.GetChild(0);
		Console.WriteLine("boat " + boat.gameObject.name + " at " + boat.position);
		LineData line = GameData.Instance().LineData;
		Console.WriteLine("line " + line.linename + ": tension " + line.tension + ", length " + line.CurLength + " of " + line.CurMaxLength);
		// Runs frames while the shot's Rigidbody still has gravity on. Gravity going off is what
		// marks the lure at rest here.
		for (int frame = 1; shot.rigidbody.useGravity; frame++) {
			Engine.Frame();
			if (frame % 25 == 0)
				Console.WriteLine("frame " + frame + ": lure at " + shot.transform.position);
		}
		Console.WriteLine("lure at rest at " + shot.transform.position);
		LineRenderer drawn = shot.lineRender.GetComponent<LineRenderer>();
		Console.WriteLine("line drawn from " + drawn.GetPosition(0) + " to " + drawn.GetPosition(1));
	}
}
