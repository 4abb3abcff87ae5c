using UnityEngine;
using System.Collections;
using UnityEngine.UI;  // Grabs the Unity UI Libraries

public class AllInOne : MonoBehaviour {
	
	
	/// <summary>
	/// Static, so every instance shares one state; Start resets it to splash on each scene start.
	/// </summary>
	public static MenuState menuState; // Creating the Enum state machine component for the title screen.
	// -------------------------------------------------------
	// Introducing the GameObjects for Start Menu Navigation
	// -------------------------------------------------------
	GameObject _splashImage;
	public float splashTime;
	
	GameObject _mainMenuImage;
	
	public Slider slider;
	
	GameObject _characterName;
	Text charText;		
	
	Text placeholderText;
	
	GameObject _dialogPanel;
	Text dialogText;
	
	string charName;
	string dialogString;
	
	int clickCount;
	
	bool splashStarted;
	
	void Awake () {
		// -------------------------------------------------
		// Find the GameObjects by Tags when Awake to avoid null reference
		// -------------------------------------------------
		_splashImage = GameObject.FindGameObjectWithTag("SplashImage");
		_mainMenuImage = GameObject.FindGameObjectWithTag("MainMenuImage");
		_characterName = GameObject.FindGameObjectWithTag("CharacterPanel");
		_dialogPanel = GameObject.FindGameObjectWithTag("DialogPanel");
		
		slider = GameObject.FindGameObjectWithTag("Slider").GetComponent<Slider>();
		charText = GameObject.FindGameObjectWithTag("CharText").GetComponent<Text>();
		placeholderText = GameObject.FindGameObjectWithTag("Placeholder").GetComponent<Text>();
		dialogText = GameObject.FindGameObjectWithTag("DialogText").GetComponent<Text>();
		// -------------------------------------
		// Setting the game objects to not active
		// -------------------------------------
		_mainMenuImage.SetActive (false);
		// These are hidden only after the tag lookups above, since tag lookup finds active objects
		// only.
		_characterName.SetActive (false);
		_dialogPanel.SetActive(false);
	}
	
	void Start () {
		// -----------------------------
		// Start volume control stuff
		// ------------------------------
		if (slider) {
			// Without a saved "CurVol" key the source keeps its own volume.
			audio.volume = PlayerPrefs.GetFloat("CurVol", audio.volume);
			slider.value = audio.volume; 
		} 
		// ------------------------------
		// Intialize the enum state machine to the state of splash.
		// ------------------------------
		menuState = MenuState.splash;
		
		charName = PlayerPrefs.GetString("charName");
	}
	
	void Update() {
		
		if (menuState == MenuState.splash) {
			Debug.Log("We are in splash mode.");
			// Update runs every frame, so this flag keeps the splash coroutine from starting more
			// than once.
			if (!splashStarted) {
				splashStarted = true;
				StartCoroutine(SplashScreen());   // We create a subfunction called splash screen for the wait for seconds funciton for coroutine.
			}
		}
		
		if (menuState == MenuState.mainMenu) {
			Debug.Log("We are in Main Menu");
			_splashImage.SetActive (false);
			_mainMenuImage.SetActive (true);
		}
		
		if (menuState == MenuState.characterName) {
			Debug.Log ("We are in character name");
			_splashImage.SetActive (false);
			_mainMenuImage.SetActive (false);
			_characterName.SetActive (true);
		}
		
		if (menuState == MenuState.storyMode) {
			charName = PlayerPrefs.GetString("charName");
			Application.LoadLevel ("talkieOne");
		}
		
	}

	// Pause for X seconds, then switch to the main menu state
	public IEnumerator SplashScreen(){
		// WaitForSeconds uses scaled time, so with Time.timeScale at 0 the main menu never
		// appears.
		yield return new WaitForSeconds(splashTime);
		menuState = MenuState.mainMenu;
	}
	
	public void PlayGame() {
		menuState = MenuState.characterName;
	}
	
	public void LoadScene(string loadName){
		Application.LoadLevel(loadName);
	}
	
	public void VolumeControl(float volumeControl){
		audio.volume = volumeControl;
		// Saved so the next Start restores this volume.
		PlayerPrefs.SetFloat("CurVol", audio.volume);
	}
	
	public void CharacterField(string inputFieldString) {		
		charText.text = inputFieldString;
	}
	
	public void ConfirmName() {		
		// Four characters minimum: "abc" is rejected, "abcd" accepted, and spaces count as
		// characters.
		if (charText.text.Length >= 4){
			Debug.Log ("Confirmed Player Name");
			PlayerPrefs.SetString ("charName", charText.text);
			// Update sees this state on its next frame and loads the story scene.
			menuState = MenuState.storyMode;
		}
		else {
			Debug.Log ("Please enter a name or increase name size.");
		}
	}
	
	public void OnClick() {
		clickCount ++;
	}
}
