/*
 * Clicking replaces the current scene with the scene named carSelection.
 */
using UnityEngine;

public class OpenShopPopup : MonoBehaviour {
	public Transform targetPopup;
	public Transform targetTab;
	void OnClick(){
		Application.LoadLevel ("carSelection");
	}
}
