/*
 * Turns the player's 2D trigger contacts into score in one level: each tagged object touched is
 * destroyed and its sound played, then it either adds points to a score shown in a GUIText or ends
 * the run. Start reads the stored best score from PlayerPrefs. gameOver loads GameOverMenuLevel2
 * and writes back the run score, the best, and the best as read in Start, for the next scene to
 * use.
 */
using UnityEngine;

public class BmainPlanet : MonoBehaviour {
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
	public AudioClip yellowDonutEatingSound;
	public AudioClip crimsonDonutEatingSound;
	/// <summary>
	/// highestScoreOld keeps the value read in Start, so it differs from highestScore only after
	/// this run has set a new best.
	/// </summary>
	int highestScore;
	int highestScoreOld;
	/// <summary>
	/// Planets give 1 to 4 points and donuts 5 to 7; red planets and red and crimson donuts have no
	/// value because touching them ends the run.
	/// </summary>
	int bluePlanetValue = 1;
	int greenPlanetValue = 2;
	int yellowPlanetValue = 3;
	int bonusPlanetValue = 4;
	int blueDonutValue = 5;
	int greenDonutValue = 6;
	int yellowDonutValue = 7;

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
		// Unlisted tags fall through untouched and the object stays. Example: at score 10 a
		// YellowDonutTag hit makes 17 and the label shows "17".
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
			case "CrimsonDonutTag":
				Destroy(coll.gameObject);
				audio.PlayOneShot(crimsonDonutEatingSound);
				gameOver(scoreCounter);
				break;
			case "YellowDonutTag":
				Destroy(coll.gameObject);
				audio.PlayOneShot(yellowDonutEatingSound);
				scoreCounter += yellowDonutValue;
				playerScore.text = ""+scoreCounter;
				break;

		}
	}

	private void gameOver(int score) {
		Application.LoadLevel("GameOverMenuLevel2");
		// A lower score never replaces the best: with a best of 20, a run ending at 15 stores 20
		// again, while one ending at 25 stores 25.
		if (score > highestScore) {
			highestScore = score;
		}
		PlayerPrefs.SetInt("currentScore" , score);
		PlayerPrefs.SetInt ("highestScore", highestScore);
		PlayerPrefs.SetInt ("highestScoreOld", highestScoreOld);
	}
}
