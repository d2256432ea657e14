/*
 * Drives the ship one frame at a time through stub input, capturing console output and checking it
 * together with thrust and velocity. xUnit builds a new class instance per test, so each test gets
 * a fresh scene.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class SpaceshipTests {
	SFE_spaceshipScript ship = Program.Scene();
	/// <summary>
	/// An int key becomes a button name (6 gives "JoystickButton6") and strings pass unchanged.
	/// Output uses a space as newline, so printed lines join into one string, and thrust and
	/// velocity follow it.
	/// </summary>
	string Frame (params object[] keys){
		StringWriter output = new StringWriter{NewLine = " "};
		Console.SetOut(output);
		Input.Frame(Array.ConvertAll(keys, key => (key is int ? "JoystickButton" : "") + key));
		ship.Update();
		return output + "" + ship.thrust + ship.rigidbody.velocity;
	}
	[Fact]
	public void Flying (){
		ship.speed.x = 1; ship.Start();
		Assert.Equal("(0, 0, 1)(0, 0, 1)", Frame());
		Assert.Equal("Play Thruster (0, 0, 0.5)(0, 0, 2)", Frame(6));
		Assert.Equal("Play Thruster (0, 0, 0.4)(0, 0, 2.5)", Frame(7));
		Assert.Equal("Play Thruster (0, -0.1, 0)(0, 0, 2.9)", Frame(11));
		Assert.Equal("Play Thruster (0, 0, 0)(0, -0.1, 2.9)", Frame(10));
		Assert.Equal("Play Afterburner (0, 0, 1)(0, 0, 0)", Frame(13));
		Assert.Equal("(0, 0, 1)(0, 0, 1)", Frame(13));
		Assert.Equal("Stop Play EngineStop (0, 0, 0)(0, 0, 0)", Frame(1));
		Assert.Contains("Afterburner", Frame("b", 13));
	}
	[Fact]
	public void Controls (){
		Assert.StartsWith("Play Click", Frame(3));
		Assert.False(ship.controllerLayoutUI.activeSelf);
		Frame(3, "Horizontal", "-Vertical");
		Assert.Equal("(-15, 15, 0)", ship.transform.localEulerAngles.ToString());
		Assert.StartsWith("Play Click", Frame(14));
		Frame();
		Assert.True(ship.rocketHudCamUI.activeSelf);
		Assert.StartsWith("LoadLevel 0", Frame(9));
	}
}
