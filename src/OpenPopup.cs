/*
 * Shows the target popup when clicked; on the object named btnOption, a click or Escape also hides
 * the six assigned objects, sets the pause flag and shows the banner.
 */
using UnityEngine;

public class OpenPopup : MonoBehaviour {
	public Transform targetPopup;
	public GameObject direksiyon;
	public GameObject gaz;
	public GameObject fren;
	public GameObject elfreni;
	public GameObject solsinyal;
	public GameObject sagsinyal;

	void OnClick(){
		targetPopup.gameObject.SetActive (true);
		// Only btnOption pauses; other popups simply open.
		if(this.name == "btnOption")
			{
				direksiyon.SetActive(false);
				gaz.SetActive(false);
				fren.SetActive(false);
				elfreni.SetActive(false);
				solsinyal.SetActive(false);
				sagsinyal.SetActive(false);
				Manager.Objects.isPaused = true;
			Manager.Objects.banner.Show ();
			}
	}

	void Update(){
		// Escape is ignored once the game has finished, so the options popup cannot reopen then.
		if (Input.GetKeyDown (KeyCode.Escape) && this.name == "btnOption" && !Manager.Objects.gameFinished) {
			direksiyon.SetActive(false);
			gaz.SetActive(false);
			fren.SetActive(false);
			elfreni.SetActive(false);
			solsinyal.SetActive(false);
			sagsinyal.SetActive(false);
			targetPopup.gameObject.SetActive (true);
			Manager.Objects.isPaused = true;
			Manager.Objects.banner.Show ();
		}
	}
}
