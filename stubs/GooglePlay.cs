// Stand-in for the Android plugin's Google Play Games sign-in, leaderboards and achievements
// (a sign-in service, not rebuilt): the machine's user signs in, and the phone's screens are printed.
using System;
using System.Collections.Generic;
using UnityEngine;

public class CEvent {
	public object data;
}

public class EventDispatcher : MonoBehaviour {
	readonly List<KeyValuePair<string, Delegate>> listeners = new List<KeyValuePair<string, Delegate>>();

	public void addEventListener(string name, Action handler) {
		listeners.Add(new KeyValuePair<string, Delegate>(name, handler));
	}
	public void addEventListener(string name, Action<CEvent> handler) {
		listeners.Add(new KeyValuePair<string, Delegate>(name, handler));
	}
	public void removeEventListener(string name, Action handler) {
		listeners.Remove(new KeyValuePair<string, Delegate>(name, handler));
	}
	public void removeEventListener(string name, Action<CEvent> handler) {
		listeners.Remove(new KeyValuePair<string, Delegate>(name, handler));
	}
	protected void dispatch(string name, object data) {
		foreach (KeyValuePair<string, Delegate> listener in listeners.ToArray())
			if (listener.Key == name) {
				if (listener.Value is Action)
					((Action)listener.Value)();
				else
					((Action<CEvent>)listener.Value)(new CEvent { data = data });
			}
	}
}

public enum GPConnectionState {
	STATE_DISCONNECTED,
	STATE_CONNECTED
}

public class GooglePlayConnection : EventDispatcher {
	public static GPConnectionState state;

	/// <summary>
	/// Sign-in here always succeeds at once, with no screen. Real Google Play sign-in can fail or
	/// be cancelled, and it reports back later.
	/// </summary>
	public void connect() {
		state = GPConnectionState.STATE_CONNECTED;
		Singletone<GooglePlayManager>.instance.player = new GPPlayer { name = Environment.UserName };
		dispatch("player_connected", null);
	}
	public void disconnect() {
		state = GPConnectionState.STATE_DISCONNECTED;
		dispatch("player_disconnected", null);
	}
	// The connection ends with the program.
	void OnDestroy() {
		state = GPConnectionState.STATE_DISCONNECTED;
	}
}

public class GPPlayer {
	public string name;
}

public class GooglePlayResult {
	public bool isSuccess;
}

public class GPLeaderBoard {
	internal int score;
}

public class GooglePlayManager : EventDispatcher {
	public GPPlayer player;
	readonly Dictionary<string, GPLeaderBoard> boards = new Dictionary<string, GPLeaderBoard>();
	readonly List<string> achievements = new List<string>();

	// The board keeps the best score submitted to it.
	public void submitScore(string leaderboardId, int score) {
		GPLeaderBoard board = GetLeaderBoard(leaderboardId);
		if (board == null)
			boards[leaderboardId] = new GPLeaderBoard { score = score };
		else if (score > board.score)
			board.score = score;
		dispatch("score_submited", new GooglePlayResult { isSuccess = true });
	}
	public void reportAchievement(string id) {
		if (!achievements.Contains(id))
			achievements.Add(id);
		dispatch("achievement_updated", new GooglePlayResult { isSuccess = true });
	}
	public void showLeaderBoardsUI() {
		foreach (KeyValuePair<string, GPLeaderBoard> board in boards)
			Console.WriteLine("Leaderboard " + board.Key + ": " + board.Value.score);
	}
	public void showAchivmentsUI() {
		Console.WriteLine("Achievements: " + string.Join(", ", achievements.ToArray()));
	}
	public GPLeaderBoard GetLeaderBoard(string id) {
		GPLeaderBoard board;
		boards.TryGetValue(id, out board);
		return board;
	}
}
