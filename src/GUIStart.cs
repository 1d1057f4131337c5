/*
 * Drives the main-menu screen: on start it reads the saved best score, submits it to the
 * leaderboard through PlayServiceExample.instance and shows it. It then picks between the login
 * prompt and the menu by Google Play connection state, and asks to connect. Each frame it hides
 * the prompt once connected and reopens the menu unless MenuMode is 1. GooglePlayService sets
 * MenuMode to 1 and GooglePlayServiceClose clears it.
 */
using UnityEngine;

public class GUIStart  : MonoBehaviour {
	
	public GameObject GamePlay;
	public GameObject MainMenu;
	public UILabel BestScore;
	public int Bscore;
	private float BestScorefloat;
	public GameObject storeObject;
	public GameObject boatSelection;
	public GameObject LoginPlease;
	private int StoredBestScore;
	private int MenuMode;	
	void Start (){
		MenuMode = 0;
		StoredBestScore = PlayerPrefs.GetInt("BestScore", 0);
		// Needs PlayServiceExample.instance to be set already, which that class does in its Awake.
		PlayServiceExample.instance.BestScoreSubmit (StoredBestScore);
		BestScore.text = StoredBestScore.ToString();
		if (GooglePlayConnection.state == GPConnectionState.STATE_CONNECTED){
			LoginPlease.SetActive(false);
			MainMenu.SetActive(true);
		}else{
			LoginPlease.SetActive(true);
			MainMenu.SetActive(false);
		}
		Singletone<GooglePlayConnection>.instance.connect ();
	}
	void Update (){
		if (GooglePlayConnection.state == GPConnectionState.STATE_CONNECTED){
			LoginPlease.SetActive(false);
			if(MenuMode == 0){
				MainMenu.SetActive(true);
			}
		}
	}
	public void OpenGooglePlay(){
		Application.OpenURL("market://search?q=DralaVo");
	}
	public void GooglePlayService(){
		GamePlay.SetActive(true);
		MenuMode = 1;
		MainMenu.SetActive(false);
	}
	public void GooglePlayServiceClose(){
		GamePlay.SetActive(false);
		MainMenu.SetActive(true);
		MenuMode = 0;
	}
	public void StartMenu(){
		boatSelection.SetActive (true);
		gameObject.SetActive (false);
		MainMenu.SetActive (false);
	}
	public void LeveMenu(){
		PlayerPrefs.SetInt ("GameMode", 1);
		Application.LoadLevel ("Desert Scene Landscape HD");
	}	
	public void LoginPleaseBtn(){
		MainMenu.SetActive(true);
		LoginPlease.SetActive(false);
		GamePlay.SetActive(true);
	}
}
