/*
 * Start records each kind's placed object, its position and a hidden template. Update then, every
 * frame and in a fixed order, runs each kind's timer check and starts a coroutine that prunes that
 * kind's list 30 seconds later. A new clone appears at the placed object's x and z with y moved by
 * a random offset; it is named after the list's new count and activated. The lists hold references
 * only, and entries for destroyed planets are dropped when a prune runs.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Spawns copies of five planet kinds, each on its own timer. Each kind clones a hidden copy of the
/// object placed in the scene, which nothing can eat or destroy, and keeps a list of its planets.
/// </summary>
public class CreatePlanets : MonoBehaviour {
	
	public GameObject initialBluePlanet;
	/// <summary>
	/// Seconds between spawns for this kind. currentBlueTime holds the Time.time of the last spawn
	/// and starts at 0, so the first clone appears once Time.time passes the interval.
	/// </summary>
	public float timeForNewBluePlanet;
	float currentBlueTime;
	Vector3 initialBluePlanetPos;
	GameObject bluePlanetTemplate;
	
	public GameObject initialRedPlanet;
	public float timeForNewRedPlanet;
	float currentRedTime;
	Vector3 initialRedPlanetPos;
	GameObject redPlanetTemplate;
	
	public GameObject initialYellowPlanet;
	public float timeForNewYellowPlanet;
	float currentYellowTime;
	Vector3 initialYellowPlanetPos;
	GameObject yellowPlanetTemplate;
	
	public GameObject initialGreenPlanet;
	public float timeForNewGreenPlanet;
	float currentGreenTime;
	Vector3 initialGreenPlanetPos;
	GameObject greenPlanetTemplate;
	
	public GameObject initialBonusPlanet;
	public float timeForNewBonusPlanet;
	float currentBonusTime;
	Vector3 initialBonusPlanetPos;
	GameObject bonusPlanetTemplate;
	
	/// <summary>
	/// Each list is seeded in Start with the object placed in the scene.
	/// </summary>
	List<GameObject> newBluePlanet = new List<GameObject>();
	List<GameObject> newRedPlanet = new List<GameObject>();
	List<GameObject> newYellowPlanet = new List<GameObject>();
	List<GameObject> newGreenPlanet = new List<GameObject>();
	List<GameObject> newBonusPlanet = new List<GameObject>();

	/// <summary>
	/// Start must run before Update, because the templates and positions it sets are what the
	/// create methods clone and offset; an unassigned placed object throws here.
	/// </summary>
	void Start () {
		newBluePlanet.Add (initialBluePlanet);
		initialBluePlanetPos = initialBluePlanet.transform.position;
		bluePlanetTemplate = hiddenCopy(initialBluePlanet);
		
		newRedPlanet.Add (initialRedPlanet);
		initialRedPlanetPos = initialRedPlanet.transform.position;
		redPlanetTemplate = hiddenCopy(initialRedPlanet);
		
		newYellowPlanet.Add (initialYellowPlanet);
		initialYellowPlanetPos = initialYellowPlanet.transform.position;
		yellowPlanetTemplate = hiddenCopy(initialYellowPlanet);
		
		newGreenPlanet.Add (initialGreenPlanet);
		initialGreenPlanetPos = initialGreenPlanet.transform.position;
		greenPlanetTemplate = hiddenCopy(initialGreenPlanet);

		newBonusPlanet.Add (initialBonusPlanet);
		initialBonusPlanetPos = initialBonusPlanet.transform.position;
		bonusPlanetTemplate = hiddenCopy(initialBonusPlanet);
	}

	void Update () {
		// Each call starts a new coroutine, so every frame schedules one prune per list 30 seconds
		// ahead.
		createNewBluePlanet();
		StartCoroutine(removeNullElsFromList(newBluePlanet));

		createNewRedPlanet();
		StartCoroutine(removeNullElsFromList(newRedPlanet));

		createNewYellowPlanet();
		StartCoroutine(removeNullElsFromList(newYellowPlanet));

		createNewGreenPlanet();
		StartCoroutine(removeNullElsFromList(newGreenPlanet));

		createNewBonusPlanet();
		StartCoroutine(removeNullElsFromList(newBonusPlanet));
	}

	void createNewBluePlanet() {
		// Example: with an interval of 2 and the last spawn at 10.0, there is no spawn at exactly
		// 12.0 (the difference is not greater than 2), and a spawn happens on the first frame
		// after 12.0.
		if (Time.time - currentBlueTime > timeForNewBluePlanet) {
			currentBlueTime = Time.time;
			// Clones the hidden copy, so eaten planets and an emptied list don't stop the spawning.
			newBluePlanet.Add (Instantiate (bluePlanetTemplate, new Vector3(initialBluePlanetPos.x, initialBluePlanetPos.y + randomYOffset(), initialBluePlanetPos.z), Quaternion.identity) as GameObject);
			// The name comes from the list count after the add, so two entries before the add give
			// BluePlanet3. Pruning lowers the count, so later names may repeat earlier ones.
			newBluePlanet[newBluePlanet.Count-1].name = "BluePlanet" + newBluePlanet.Count;
			// Activation is needed because the template was cloned while inactive and the clone
			// inherits that state.
			newBluePlanet[newBluePlanet.Count-1].SetActive (true);
		}
	}
	
	void createNewRedPlanet() {
		if (Time.time - currentRedTime > timeForNewRedPlanet) {
			currentRedTime = Time.time;
			newRedPlanet.Add (Instantiate (redPlanetTemplate, new Vector3(initialRedPlanetPos.x, initialRedPlanetPos.y + randomYOffset(), initialRedPlanetPos.z), Quaternion.identity) as GameObject);
			newRedPlanet[newRedPlanet.Count-1].name = "RedPlanet" + newRedPlanet.Count;
			newRedPlanet[newRedPlanet.Count-1].SetActive (true);
		}
	}
	
	void createNewYellowPlanet() {
		if (Time.time - currentYellowTime > timeForNewYellowPlanet) {
			currentYellowTime = Time.time;
			newYellowPlanet.Add (Instantiate (yellowPlanetTemplate, new Vector3(initialYellowPlanetPos.x, initialYellowPlanetPos.y + randomYOffset(), initialYellowPlanetPos.z), Quaternion.identity) as GameObject);
			newYellowPlanet[newYellowPlanet.Count-1].name = "YellowPlanet" + newYellowPlanet.Count;
			newYellowPlanet[newYellowPlanet.Count-1].SetActive (true);
		}
	}
	
	void createNewGreenPlanet() {
		if (Time.time - currentGreenTime > timeForNewGreenPlanet) {
			currentGreenTime = Time.time;
			newGreenPlanet.Add (Instantiate (greenPlanetTemplate, new Vector3(initialGreenPlanetPos.x, initialGreenPlanetPos.y + randomYOffset(), initialGreenPlanetPos.z), Quaternion.identity) as GameObject);
			newGreenPlanet[newGreenPlanet.Count-1].name = "GreenPlanet" + newGreenPlanet.Count;
			newGreenPlanet[newGreenPlanet.Count-1].SetActive (true);
		}
	}
	
	void createNewBonusPlanet() {
		if (Time.time - currentBonusTime > timeForNewBonusPlanet) {
			currentBonusTime = Time.time;
			newBonusPlanet.Add (Instantiate (bonusPlanetTemplate, new Vector3(initialBonusPlanetPos.x, initialBonusPlanetPos.y + randomYOffset(), initialBonusPlanetPos.z), Quaternion.identity) as GameObject);
			newBonusPlanet[newBonusPlanet.Count-1].name = "BonusPlanet" + newBonusPlanet.Count;
			newBonusPlanet[newBonusPlanet.Count-1].SetActive (true);
		}
	}

	/// <summary>
	/// An inactive copy of the planet is never hit, so it stays to be cloned.
	/// </summary>
	GameObject hiddenCopy(GameObject planet) {
		GameObject copy = Instantiate (planet, planet.transform.position, Quaternion.identity) as GameObject;
		copy.SetActive (false);
		return copy;
	}

	float randomYOffset(){
		// Offsets fall between -4.5 and 4.0, centered at -0.25, so spawns lean slightly below the
		// placed object's y.
		return Random.Range (-4.5f, 4.0f);
	}

	IEnumerator removeNullElsFromList(List<GameObject> list){
		// Destroyed entries stay in the list during the 30-second wait. Unity's overloaded ==
		// makes destroyed objects compare equal to null, so RemoveAll then drops them.
		yield return new WaitForSeconds (30);
		list.RemoveAll (item => item == null);
	}
}
