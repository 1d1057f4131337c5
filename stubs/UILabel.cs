// Stand-in for NGUI's UILabel: only the text that src/ writes.
public class UILabel : UnityEngine.MonoBehaviour {
	public string text;
}
