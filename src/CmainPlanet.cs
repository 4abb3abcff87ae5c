/*
 * Destroys each tagged object the player touches and plays its sound, then either adds its points
 * to the on-screen score or ends the run. Start loads the stored best score. gameOver loads the
 * GameOverMenuLevel3 scene and saves to PlayerPrefs the run's score, the possibly raised best, and
 * the best as it stood at Start.
 */
using UnityEngine;

public class CmainPlanet : MonoBehaviour {
	public GUIText playerScore;
	int scoreCounter = 0;
	public AudioClip bluePlanetEatingSound;
	public AudioClip greenPlanetEatingSound;
	public AudioClip yellowPlanetEatingSound;
	public AudioClip redPlanetEatingSound;
	public AudioClip redDonutEatingSound;
	public AudioClip bonusPlanetEatingSound;
	public AudioClip blueDonutEatingSound;
	public AudioClip greenDonutEatingSound;
	int highestScore;
	int highestScoreOld;
	/// <summary>
	/// Point values run from 1 to 6; red planets and red donuts carry none because touching them
	/// calls gameOver.
	/// </summary>
	int bluePlanetValue = 1;
	int greenPlanetValue = 2;
	int yellowPlanetValue = 3;
	int bonusPlanetValue = 4;
	int blueDonutValue = 5;
	int greenDonutValue = 6;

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
		// Unlisted tags do nothing. Example: at score 4 a GreenDonutTag hit gives 10, and the text
		// shows "10".
		switch (coll.gameObject.tag) {
			case "BluePlanetTag":
				Destroy(coll.gameObject);
				audio.PlayOneShot(bluePlanetEatingSound);
				scoreCounter += bluePlanetValue;
				playerScore.text = ""+scoreCounter;
				break;
			case "GreenPlanetTag":
				Destroy(coll.gameObject);
				audio.PlayOneShot(greenPlanetEatingSound);
				scoreCounter += greenPlanetValue;
				playerScore.text = ""+scoreCounter;
				break;
			case "YellowPlanetTag":
				Destroy(coll.gameObject);
				audio.PlayOneShot(yellowPlanetEatingSound);
				scoreCounter += yellowPlanetValue;
				playerScore.text = ""+scoreCounter;
				break;
			case "RedPlanetTag":
				Destroy(coll.gameObject);
				audio.PlayOneShot(redPlanetEatingSound);
				gameOver(scoreCounter);
				break;
			case "RedDonutTag":
				Destroy(coll.gameObject);
				audio.PlayOneShot(redDonutEatingSound);
				gameOver(scoreCounter);
				break;
			case "BonusPlanetTag":
				Destroy(coll.gameObject);
				audio.PlayOneShot(bonusPlanetEatingSound);
				scoreCounter += bonusPlanetValue;
				playerScore.text = ""+scoreCounter;
				break;
			case "BlueDonutTag":
				Destroy(coll.gameObject);
				audio.PlayOneShot(blueDonutEatingSound);
				scoreCounter += blueDonutValue;
				playerScore.text = ""+scoreCounter;
				break;
			case "GreenDonutTag":
				Destroy(coll.gameObject);
				audio.PlayOneShot(greenDonutEatingSound);
				scoreCounter += greenDonutValue;
				playerScore.text = ""+scoreCounter;
				break;
		}
	}

	private void gameOver(int score) {
		Application.LoadLevel("GameOverMenuLevel3");
		// Keeps the larger of the run score and the loaded best, so a lower run never overwrites
		// the saved best.
		if (score > highestScore) {
			highestScore = score;
		}
		PlayerPrefs.SetInt("currentScore" , score);
		PlayerPrefs.SetInt ("highestScore", highestScore);
		PlayerPrefs.SetInt ("highestScoreOld", highestScoreOld);
	}
}
