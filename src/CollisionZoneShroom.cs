/*
 * Destroys each planet the player's trigger touches and plays its clip, then adds its value to a
 * score shown in a GUIText and loads talkieTwo once that score is 75 or more. Touching a red
 * planet ends the run: gameOver loads GameOverMenu and writes currentScore, highestScore and
 * highestScoreOld to PlayerPrefs, using the best that Start read.
 */
using UnityEngine;

public class CollisionZoneShroom : MonoBehaviour {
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
		// Tags outside these five cases are ignored, and the colliding object stays.
		switch (coll.gameObject.tag) {
			case "BluePlanetTag":
				Destroy(coll.gameObject);
				audio.PlayOneShot(bluePlanetEatingSound);
				scoreCounter += bluePlanetValue;
			// With 1 to 4 points per hit the score can skip 75; for example 74 plus 3 is 77, which
			// the >= test still catches.
			if (scoreCounter >= 75) {
				Debug.Log("Changed Scenes");
				Application.LoadLevel("talkieTwo");
			}
				playerScore.text = ""+scoreCounter;
				break;
			case "GreenPlanetTag":
				Destroy(coll.gameObject);
				audio.PlayOneShot(greenPlanetEatingSound);
				scoreCounter += greenPlanetValue;
			if (scoreCounter >= 75) {
				Debug.Log("Changed Scenes");
				Application.LoadLevel("talkieTwo");
			}
				playerScore.text = ""+scoreCounter;
				break;
			case "YellowPlanetTag":
				Destroy(coll.gameObject);
				audio.PlayOneShot(yellowPlanetEatingSound);
				scoreCounter += yellowPlanetValue;
			if (scoreCounter >= 75) {
				Debug.Log("Changed Scenes");
				Application.LoadLevel("talkieTwo");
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
				Application.LoadLevel("talkieTwo");
			}
				playerScore.text = ""+scoreCounter;
				break;

		}
	}

	private void gameOver(int score) {
		Application.LoadLevel("GameOverMenu");
		// Example: a stored best of 50 and a run score of 30 leave highestScore at 50; both values
		// are then saved.
		if (score > highestScore) {
			highestScore = score;
		}
		PlayerPrefs.SetInt("currentScore" , score);
		PlayerPrefs.SetInt ("highestScore", highestScore);
		PlayerPrefs.SetInt ("highestScoreOld", highestScoreOld);
	}
}
