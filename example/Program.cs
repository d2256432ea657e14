// The start: builds the scene and runs a frame a line.
using System;
using UnityEngine;

public class Program {
	/// <summary>
	/// Builds the AudioManager object with an AudioSource and named clips, then the ship with a
	/// Rigidbody and both UI objects, and calls Start by hand because AddComponent here only
	/// constructs components.
	/// </summary>
	public static SFE_spaceshipScript Scene (){
		GameObject audioManager = new GameObject("AudioManager");
		audioManager.AddComponent<AudioSource>();
		// AudioManager.Play picks a clip by its name, so these names must match the strings passed
		// to Play.
		audioManager.AddComponent<AudioManager>().clips = Array.ConvertAll(new[]{"EngineStop", "Click", "Thruster", "Afterburner"}, name => new AudioClip{ name = name });
		GameObject ship = new GameObject("Spaceship");
		ship.AddComponent<Rigidbody>();
		SFE_spaceshipScript script = ship.AddComponent<SFE_spaceshipScript>();
		script.controllerLayoutUI = new GameObject("ControllerLayoutUI");
		script.rocketHudCamUI = new GameObject("RocketHudCamUI");
		script.Start();
		return script;
	}
	
	public static void  Main (){
		SFE_spaceshipScript ship = Scene();
		// Each input line is one frame listing the key or axis names held in it, split on spaces;
		// input ends the loop.
		for (string line; (line = Console.ReadLine()) != null;){
			Input.Frame(line.Split(' ', StringSplitOptions.RemoveEmptyEntries));
			ship.Update();
			Console.WriteLine($"thrust {ship.thrust} velocity {ship.rigidbody.velocity} angles {ship.transform.localEulerAngles} rocketHud {ship.rocketHudCamUI.activeSelf} controllerLayout {ship.controllerLayoutUI.activeSelf}");
		}
	}
}
