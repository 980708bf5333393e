/*
 * Backs the car's on-screen control buttons and writes pedal values into Manager.Objects, choosing
 * its behaviour by the GameObject's name ("Gaz", "Fren", "El Freni"). Pressing a button sets its
 * value to 1 and releasing it sets the value back to 0. changeGear toggles the vites flag and the
 * matching sprite, and while vites is true the "Gaz" button drives geri instead of gaz.
 */
using UnityEngine;

public class GazHiz : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
	/// <summary>
	/// Each gear change zeroes gaz so pressure does not carry across; switching back to forward
	/// also zeroes geri.
	/// </summary>
	public void changeGear() {
		if(!Manager.Objects.vites) {
			gameObject.GetComponent<UISprite>().spriteName = "PalancaReverse";
			gameObject.GetComponent<UIButton>().normalSprite = "PalancaReverse";
			Manager.Objects.vites = true;
			Manager.Objects.gaz = 0f;
		}
		else {
			gameObject.GetComponent<UISprite>().spriteName = "PalancaForward";
			gameObject.GetComponent<UIButton>().normalSprite = "PalancaForward";
			Manager.Objects.vites = false;
			Manager.Objects.gaz = 0f;
			Manager.Objects.geri = 0f;
		}
	}

	public void startCar() {
		gameObject.SetActive (false);
	}

	public void OnPress(bool press) {
		if(press) {
			// For example, with vites true, pressing "Gaz" gives gaz 0, fren 0 and geri 1.
			if(gameObject.name == "Gaz" && !Manager.Objects.vites) {
				Manager.Objects.gaz = 1f;
				Manager.Objects.fren = 0f;
				Manager.Objects.geri = 0f;
			}else if(gameObject.name == "Gaz" && Manager.Objects.vites) {
				Manager.Objects.gaz = 0f;
				Manager.Objects.fren = 0f;
				Manager.Objects.geri = 1f;
			}

			// Braking zeroes gaz but leaves geri unchanged.
			if(gameObject.name == "Fren") {
				Manager.Objects.gaz = 0f;
				Manager.Objects.fren = 1f;
			}
			
			if(gameObject.name == "El Freni") {
				Manager.Objects.elfreni = 1f;
			}
		}
		else {
			
			// Releasing either "Gaz" or "Fren" zeroes all three pedal values, and only releasing
			// "El Freni" resets elfreni.
			if(gameObject.name == "Gaz") {
				Manager.Objects.gaz = 0f;
				Manager.Objects.fren = 0f;
				Manager.Objects.geri = 0f;
			}else if(gameObject.name == "Fren") {
				Manager.Objects.gaz = 0f;
				Manager.Objects.fren = 0f;
				Manager.Objects.geri = 0f;
			}

			if(gameObject.name == "El Freni") {
				Manager.Objects.elfreni = 0f;
			}
		}
	}
}
