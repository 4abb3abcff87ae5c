/*
 * Scores the player in a short level that ends at 10 points. A trigger contact with a tagged
 * planet destroys it and plays its clip. Blue, green, yellow and bonus planets also add 1 to 4
 * points, update the shown total, and load talkieFinal once the total reaches 10. A red planet
 * instead calls gameOver, which loads GameOverMenu and stores the current, best and previous best
 * scores in PlayerPrefs, using the best that was read in Start.
 */
using UnityEngine;

public class HipoCollidingBubblesFinal : MonoBehaviour {
	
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
				
				// The check uses >= because steps of up to 4 can jump past 10. For example, at 8 a
				// yellow planet gives 11 and still changes scene.
				if (scoreCounter >=10) {
					Debug.Log("Changed Scenes");
					Application.LoadLevel("talkieFinal");
				}
				playerScore.text = "" + scoreCounter;
				break;
				
			case "GreenPlanetTag" :
				Destroy(coll.gameObject);
				audio.PlayOneShot(greenPlanetEatingSound);
				scoreCounter+= greenPlanetValue;
				
				if (scoreCounter >=10) {
					Debug.Log("Changed Scenes");
					Application.LoadLevel("talkieFinal");
				}
				playerScore.text = "" + scoreCounter;
				break;
				
			case "YellowPlanetTag" :
				Destroy(coll.gameObject);
				audio.PlayOneShot(yellowPlanetEatingSound);
				scoreCounter+= yellowPlanetValue;
				
				if (scoreCounter >=10) {
					Debug.Log("Changed Scenes");
					Application.LoadLevel("talkieFinal");
				}
				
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
				
				if (scoreCounter >=10) {
					Debug.Log("Changed Scenes");
					Application.LoadLevel("talkieFinal");
				}
				
				playerScore.text = "" + scoreCounter;
				break;
		}
	}
	
	//work with the GameOverMenu scene
	//this is the script that carries the current score from
	//gameplay to the GameOver sscene	
	void gameOver(int score) {
		Application.LoadLevel("GameOverMenu");
		if (score > highestScore) {
			highestScore = score;
		}

		
		// The keys are written after LoadLevel returns. highestScoreOld keeps the best from Start
		// even when this run beat it.
		PlayerPrefs.SetInt("currentScore", score);
		PlayerPrefs.SetInt("highestScore", highestScore);
		PlayerPrefs.SetInt("highestScoreOld", highestScoreOld);
	}

}
