// Plays the engine's part for the title screen: builds the objects its scene holds, plays frames
// past the splash, then enters the name given on the command line.
using UnityEngine;
using UnityEngine.UI;

public class Program {

	static void Main (string[] args) {
		AllInOne titleScreen = TitleScreen();
		titleScreen.splashTime = 2;
		for (int frame = 0; frame < 6; frame++) {
			Engine.Frame(0.5f);
		}
		titleScreen.PlayGame();
		Engine.Frame(0.5f);
		titleScreen.CharacterField(args.Length > 0 ? args[0] : "");
		titleScreen.ConfirmName();
		Engine.Frame(0.5f);
	}

	// The tagged objects come first: AllInOne's Awake looks them up.
	public static AllInOne TitleScreen () {
		foreach (string tag in new[] { "SplashImage", "MainMenuImage", "CharacterPanel", "DialogPanel" }) {
			Make(tag, tag);
		}
		Make("Slider", "Slider").AddComponent<Slider>();
		foreach (string tag in new[] { "CharText", "Placeholder", "DialogText" }) {
			Make(tag, tag).AddComponent<Text>();
		}
		GameObject titleScreen = Make("TitleScreen", "Untagged");
		titleScreen.AddComponent<AudioSource>();
		return titleScreen.AddComponent<AllInOne>();
	}

	public static GameObject Make (string name, string tag) {
		GameObject gameObject = new GameObject(name);
		gameObject.tag = tag;
		return gameObject;
	}
}
