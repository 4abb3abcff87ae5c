/*
 * Scores the player in a mode with no point limit. Each planet contact destroys the planet, plays
 * its clip and adds 1, 2, 3 or 4 points to the shown total, until a red planet hits. Start loads
 * the stored best. gameOver then loads GameOverMenu and saves the current, best and previous best
 * scores in PlayerPrefs.
 */
using UnityEngine;

public class HipoCollidingBubblesArcade : MonoBehaviour {
	
	public GUIText playerScore;   
	private int scoreCounter;
	
	//participants
	public AudioClip bluePlanetEatingSound;
	public AudioClip greenPlanetEatingSound;
	public AudioClip yellowPlanetEatingSound;
	public AudioClip redPlanetEatingSound;
	public AudioClip bonusPlanetEatingSound;
	
	private int bluePlanetValue=1;
	private int greenPlanetValue=2;
	private int yellowPlanetValue=3;
	private int bonusPlanetValue=4;
	
	/// <summary>
	/// Read once in Start. A missing key starts the best at 0, so a first run scoring above 0
	/// becomes the best.
	/// </summary>
	private int highestScore;
	private int highestScoreOld;
	
	// Use this for initialization
	void Start () {
		
		
		if( PlayerPrefs.HasKey("highestScore")) {
			highestScore = PlayerPrefs.GetInt("highestScore");
			highestScoreOld = highestScore;
		}
		else {
			highestScore = 0;
			highestScoreOld = highestScore;
		}
	}
	
	//this is for collision
	void OnTriggerEnter2D(Collider2D coll) {

		switch (coll.gameObject.tag) {
			case "BluePlanetTag" :
				Destroy(coll.gameObject);
				audio.PlayOneShot(bluePlanetEatingSound);
				scoreCounter+= bluePlanetValue;
				playerScore.text = "" + scoreCounter;
				break;
				
			case "GreenPlanetTag" :
				Destroy(coll.gameObject);
				audio.PlayOneShot(greenPlanetEatingSound);
				scoreCounter+= greenPlanetValue;
				playerScore.text = "" + scoreCounter;
				break;
				
			case "YellowPlanetTag" :
				Destroy(coll.gameObject);
				audio.PlayOneShot(yellowPlanetEatingSound);
				scoreCounter+= yellowPlanetValue;
				playerScore.text = "" + scoreCounter;
				break;
				
			case "RedPlanetTag" :
				Destroy(coll.gameObject);
				audio.PlayOneShot(redPlanetEatingSound);
				//baaaaaaaam!!! GameOver! 
				gameOver(scoreCounter);
				break;
			
			case "BonusPlanetTag" :
				Destroy(coll.gameObject);
				audio.PlayOneShot(bonusPlanetEatingSound);
				scoreCounter+= bonusPlanetValue;
				playerScore.text = "" + scoreCounter;
				break;
		}
	}
	
	//work with the GameOverMenu scene
	//this is the script that carries the current score from
	//gameplay to the GameOver sscene	
	void gameOver(int score) {
		Application.LoadLevel("GameOverMenu");
		// The test is strictly greater, so a tie keeps the old best and highestScore stays equal
		// to highestScoreOld.
		if (score > highestScore) {
			highestScore = score;
		}

		
		PlayerPrefs.SetInt("currentScore", score);
		PlayerPrefs.SetInt("highestScore", highestScore);
		PlayerPrefs.SetInt("highestScoreOld", highestScoreOld);
	}

}
