/*
 * Handles the player's trigger contacts in a level whose goal is a score of 75. Blue, green,
 * yellow and bonus planets are destroyed with their sound and add 1 to 4 points, and reaching 75
 * loads talkieThree. A red planet instead calls gameOver, which loads GameOverMenu and stores the
 * current score, the best and the best loaded in Start under PlayerPrefs keys.
 */
using UnityEngine;

public class CollisionBoss : MonoBehaviour {
	public GUIText playerScore;
	int scoreCounter = 0;
	public AudioClip bluePlanetEatingSound;
	public AudioClip greenPlanetEatingSound;
	public AudioClip yellowPlanetEatingSound;
	public AudioClip redPlanetEatingSound;
	public AudioClip bonusPlanetEatingSound;
	int highestScore;
	int highestScoreOld;
	int bluePlanetValue = 1;
	int greenPlanetValue = 2;
	int yellowPlanetValue = 3;
	int bonusPlanetValue = 4;

	/// <summary>
	/// Without a saved best, both best fields start at 0, so any positive run score becomes the new
	/// best.
	/// </summary>
	void Start () {
		if (PlayerPrefs.HasKey ("highestScore")) {
			highestScore = PlayerPrefs.GetInt ("highestScore");
			highestScoreOld = highestScore;
		} else {
			highestScore = 0;
			highestScoreOld = highestScore;
		}
	}

	void OnTriggerEnter2D(Collider2D coll) {
		switch (coll.gameObject.tag) {
			case "BluePlanetTag":
				Destroy(coll.gameObject);
				audio.PlayOneShot(bluePlanetEatingSound);
				scoreCounter += bluePlanetValue;
			// At 72 a bonus planet gives 76: the >= test still fires, talkieThree loads, and the
			// label update below runs in the same call.
			if (scoreCounter >= 75) {
				Debug.Log("Changed Scenes");
				Application.LoadLevel("talkieThree");
			}
				playerScore.text = ""+scoreCounter;
				break;
			case "GreenPlanetTag":
				Destroy(coll.gameObject);
				audio.PlayOneShot(greenPlanetEatingSound);
				scoreCounter += greenPlanetValue;
			if (scoreCounter >= 75) {
				Debug.Log("Changed Scenes");
				Application.LoadLevel("talkieThree");
			}
				playerScore.text = ""+scoreCounter;
				break;
			case "YellowPlanetTag":
				Destroy(coll.gameObject);
				audio.PlayOneShot(yellowPlanetEatingSound);
				scoreCounter += yellowPlanetValue;
			if (scoreCounter >= 75) {
				Debug.Log("Changed Scenes");
				Application.LoadLevel("talkieThree");
			}
				playerScore.text = ""+scoreCounter;
				break;
			case "RedPlanetTag":
				Destroy(coll.gameObject);
				audio.PlayOneShot(redPlanetEatingSound);
				gameOver(scoreCounter);
				break;
			case "BonusPlanetTag":
				Destroy(coll.gameObject);
				audio.PlayOneShot(bonusPlanetEatingSound);
				scoreCounter += bonusPlanetValue;
			if (scoreCounter >= 75) {
				Debug.Log("Changed Scenes");
				Application.LoadLevel("talkieThree");
			}
				playerScore.text = ""+scoreCounter;
				break;

		}
	}

	private void gameOver(int score) {
		Application.LoadLevel("GameOverMenu");
		if (score > highestScore) {
			highestScore = score;
		}
		PlayerPrefs.SetInt("currentScore" , score);
		PlayerPrefs.SetInt ("highestScore", highestScore);
		PlayerPrefs.SetInt ("highestScoreOld", highestScoreOld);
	}
}
