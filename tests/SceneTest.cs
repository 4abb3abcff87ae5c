using System;
using System.IO;
using GoogleMobileAds.Common;
using UnityEngine;
using Xunit;

// The engine stand-in is static, so the tests run one at a time.
[CollectionDefinition("Engine", DisableParallelization = true)]
public class EngineCollection {
}

// Each test starts on an empty scene and plays half-second frames; the log is kept.
public abstract class SceneTest {
	protected StringWriter log = new StringWriter();

	protected SceneTest () {
		Console.SetOut(log);
		Engine.Reset();
		AdNetworkClient.made.Clear();
	}

	protected static T With<T> (string name = "Object", string tag = "Untagged") where T : Component, new() {
		return Program.Make(name, tag).AddComponent<T>();
	}

	// Adds a script by its type, as a scene does.
	protected static MonoBehaviour Add (GameObject gameObject, Type script) {
		return (MonoBehaviour) typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(script).Invoke(gameObject, null);
	}

	protected static GameObject Named (string name) {
		return Engine.scene.Find(gameObject => gameObject.name == name);
	}

	protected static void Frames (int count) {
		for (int frame = 0; frame < count; frame++) {
			Engine.Frame(0.5f);
		}
	}

	// One frame with a single touch.
	protected static void Touch (float x, float y, TouchPhase phase, float seconds = 0.5f) {
		Input.touches = new[] { new Touch { position = new Vector2(x, y), phase = phase } };
		Engine.Frame(seconds);
	}
}
