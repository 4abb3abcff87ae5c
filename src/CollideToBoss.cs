/*
 * Scores the player's trigger contacts with four planet kinds and switches to the talkieBoss scene
 * once the score reaches 75. A red planet instead ends the run through gameOver, which loads
 * GameOverMenu and saves the scores to PlayerPrefs. The best score is read from PlayerPrefs in
 * Start.
 */
using UnityEngine;

public class CollideToBoss : MonoBehaviour {
	public GUIText playerScore;
	int scoreCounter = 0;
	public AudioClip bluePlanetEatingSound;
	public AudioClip greenPlanetEatingSound;
	public AudioClip yellowPlanetEatingSound;
	public AudioClip redPlanetEatingSound;
	public AudioClip bonusPlanetEatingSound;
	/// <summary>
	/// highestScoreOld holds the best read in Start and is saved unchanged, so the next scene can
	/// compare it with the possibly raised highestScore.
	/// </summary>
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
		switch (coll.gameObject.tag) {
		case "BluePlanetTag":
			Destroy(coll.gameObject);
			audio.PlayOneShot(bluePlanetEatingSound);
			scoreCounter += bluePlanetValue;
			// The check uses >= so a jump past 75 still triggers: at 73 a yellow planet gives 76
			// and loads talkieBoss, and the label is still set below in the same call.
			if (scoreCounter >= 75) {
				Debug.Log("Changed Scenes");
				Application.LoadLevel("talkieBoss");
			}
			playerScore.text = ""+scoreCounter;
			break;
		case "GreenPlanetTag":
			Destroy(coll.gameObject);
			audio.PlayOneShot(greenPlanetEatingSound);
			scoreCounter += greenPlanetValue;
			if (scoreCounter >= 75) {
				Debug.Log("Changed Scenes");
				Application.LoadLevel("talkieBoss");
			}
			playerScore.text = ""+scoreCounter;
			break;
		case "YellowPlanetTag":
			Destroy(coll.gameObject);
			audio.PlayOneShot(yellowPlanetEatingSound);
			scoreCounter += yellowPlanetValue;
			if (scoreCounter >= 75) {
				Debug.Log("Changed Scenes");
				Application.LoadLevel("talkieBoss");
			}
			playerScore.text = ""+scoreCounter;
			break;
		// Red planets add nothing; the score at this moment is what gameOver saves.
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
				Application.LoadLevel("talkieBoss");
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
