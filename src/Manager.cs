using UnityEngine;

/// <summary>
/// Shares the game's state with the other scripts through Objects.
/// </summary>
public class Manager : MonoBehaviour
{
	public static Manager Objects;
	public bool appStatus, isConnected, vites, isPaused, gameFinished;
	public float gaz, fren, geri, elfreni;
	public AndroidAdBanner banner;

	void Awake() {
		Objects = this;
		banner = new AndroidAdBanner();
	}
}
