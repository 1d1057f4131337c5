/*
 * Bridges the UI to the Google Play plugin singletons. Awake publishes the component as a static
 * instance for other scripts, Start loads the saved high score and subscribes to connection and
 * manager events, and OnDestroy unsubscribes them. Update polls the connection state every frame
 * to toggle the login and logout buttons and copies playerLabel into the Player label. Scores are
 * submitted on start when connected, on login, before leaderboards are shown and whenever
 * BestScoreSubmit is called, while MissionAchivement maps an index to an achievement id.
 */
using UnityEngine;

public class PlayServiceExample  : MonoBehaviour {
	
	public GameObject LoginBtn;
	
	public GameObject LogOUTbTN;
	private const string LEADERBOARD_NAME = "leaderboard_easy";
	private const string LEADERBOARD_ID = "YOUR_LEADERBOARD_ID";
	public bool menulive;				
	string playerLabel = "Player disconnected";
	public UILabel Player;
	public float BestScorefloat ;
	public int BestScore;
	public int GameMobde;	
	public bool Isconnected;
	/// <summary>
	/// Set in Awake, so the last instance to wake is the one other scripts, such as GUIStart, call
	/// through.
	/// </summary>
	public static PlayServiceExample instance;
	void Awake (){
		instance = this;		
	}
	void Start (){
		BestScorefloat =  PlayerPrefs.GetFloat ("Highscore", 0);
		// The cast truncates toward zero, so a stored 12.9 becomes 12.
		BestScore = (int)BestScorefloat;	
		if(GooglePlayConnection.state == GPConnectionState.STATE_CONNECTED){
			Singletone<GooglePlayManager>.instance.submitScore(LEADERBOARD_NAME, BestScore);
		}
		menulive = false;
		Singletone<GooglePlayConnection>.instance.addEventListener("player_connected", OnPlayerConnected);
		Singletone<GooglePlayConnection>.instance.addEventListener("player_disconnected", OnPlayerDisconnected);
			
		Singletone<GooglePlayManager>.instance.addEventListener("achievement_updated", OnAchivmentUpdated);
		Singletone<GooglePlayManager>.instance.addEventListener("score_submited", OnScoreSubmited);
	}

	void Update () {
		if (GooglePlayConnection.state == GPConnectionState.STATE_CONNECTED) {
			// Called every frame while connected, so the label tracks the current player name
			// without waiting for the player_connected event.
			OnPlayerConnected();
			LogOUTbTN.SetActive(true);
			LoginBtn.SetActive(false);
		} else {
			LogOUTbTN.SetActive(false);
			LoginBtn.SetActive(true);
			
		}
		Player.text = playerLabel;
	}
	
	public void LoginButton() {
		
		// Submits the score cached in Start before requesting a connection.
		Singletone<GooglePlayManager>.instance.submitScore(LEADERBOARD_NAME, BestScore);		
		
		Singletone<GooglePlayConnection>.instance.connect();
	}
	public void LogoutButton() {
		Singletone<GooglePlayConnection>.instance.disconnect();
	}
	public void ShowAchivement() {

		Singletone<GooglePlayManager>.instance.showAchivmentsUI();
	}
	public void ShowLeaderBoards() {
		
		Singletone<GooglePlayManager>.instance.submitScore(LEADERBOARD_NAME, BestScore);
		Singletone<GooglePlayManager>.instance.showLeaderBoardsUI();
	}
	/// <summary>
	/// The parameter shadows the BestScore field, so the given value is submitted and the field is
	/// left unchanged.
	/// </summary>
	public void BestScoreSubmit (int BestScore){
		Singletone<GooglePlayManager>.instance.submitScore(LEADERBOARD_NAME, BestScore);
	}
	/// <summary>
	/// Indexes 0 to 14 each report one achievement; any other value matches no case and reports
	/// nothing.
	/// </summary>
	public void MissionAchivement (int i)
	{
		switch (i) {
		case 0:
			Singletone<GooglePlayManager>.instance.reportAchievement("one");		
			break;
		case 1:
			Singletone<GooglePlayManager>.instance.reportAchievement("two");	
			break;
		case 2:
			Singletone<GooglePlayManager>.instance.reportAchievement("three");	
			break;
		case 3:
			Singletone<GooglePlayManager>.instance.reportAchievement("four");	
			break;
		case 4:
			Singletone<GooglePlayManager>.instance.reportAchievement("five");		
			break;
		case 5:
			Singletone<GooglePlayManager>.instance.reportAchievement("six");		
			break;
		case 6:
			Singletone<GooglePlayManager>.instance.reportAchievement("seven");	
			break;
		case 7:
			Singletone<GooglePlayManager>.instance.reportAchievement("eight");		
			break;
		case 8:
			Singletone<GooglePlayManager>.instance.reportAchievement("nine");	
			break;
		case 9:
			Singletone<GooglePlayManager>.instance.reportAchievement("ten");	
			break;
		case 10:
			Singletone<GooglePlayManager>.instance.reportAchievement("eleven");		
			break;
		case 11:
			Singletone<GooglePlayManager>.instance.reportAchievement("twelve");		
			break;
		case 12:
			Singletone<GooglePlayManager>.instance.reportAchievement("thirteen");		
			break;
		case 13:
			Singletone<GooglePlayManager>.instance.reportAchievement("fourteen");		
			break;
		case 14:
			Singletone<GooglePlayManager>.instance.reportAchievement("fifteen");		
			break;
		}
	}
	
	/// <summary>
	/// Unsubscribes itself first, so each subscription handles at most one event.
	/// </summary>
	void OnAchivmentsLoaded(CEvent e) {
		Singletone<GooglePlayManager>.instance.removeEventListener("achievements_loaded", OnAchivmentsLoaded);
		
		
		GooglePlayResult result = e.data as GooglePlayResult;
		
		if(result.isSuccess) {
			
		} else {
			
		}
	}
	
	void OnAchivmentUpdated(CEvent e) {
		
	}
	
	void OnLeaderBoardsLoaded(CEvent e) {
		Singletone<GooglePlayManager>.instance.removeEventListener("leaderboards_loeaded", OnLeaderBoardsLoaded);
		
		
		GooglePlayResult result = e.data as GooglePlayResult;
		
		if(result.isSuccess) {
			
			GPLeaderBoard board = Singletone<GooglePlayManager>.instance.GetLeaderBoard(LEADERBOARD_ID);
			if(board != null) {
			}
			
		} else {
			
		}
	}
		
	void OnScoreSubmited(CEvent e) {
		
	}
		
	void OnPlayerDisconnected() {
		playerLabel = "Player disconnected";
	}
	void OnPlayerConnected() {
		// Reads the name from GooglePlayManager's player, which Update expects to be available
		// whenever the state is connected.
		playerLabel =  Singletone<GooglePlayManager>.instance.player.name;
	}
	
	/// <summary>
	/// Checks IsDestroyed on each singleton so listeners are removed only from singletons that
	/// still exist.
	/// </summary>
	void OnDestroy() {
		if(!Singletone<GooglePlayConnection>.IsDestroyed) {
			Singletone<GooglePlayConnection>.instance.removeEventListener("player_connected", OnPlayerConnected);
			Singletone<GooglePlayConnection>.instance.removeEventListener("player_disconnected", OnPlayerDisconnected);
		}
		
		if(!Singletone<GooglePlayManager>.IsDestroyed) {
			Singletone<GooglePlayManager>.instance.removeEventListener("achievement_updated", OnAchivmentUpdated);
			Singletone<GooglePlayManager>.instance.removeEventListener("score_submited", OnScoreSubmited);
		}	
	}
}
