// The start: does Unity's part (see README).
using System;
using System.Linq;
using UnityEngine;

public static class Program
{
	public static void Main(string[] args)
	{
		// With no argument the main menu is loaded.
		Load(args.Length > 0 ? args[0] : "aMainMenu");
		string line;
		// One input line is one frame; the loop ends when Application.Quit sets quit or when input
		// runs out.
		while (!Application.quit && (line = Console.ReadLine()) != null) {
			Frame(line);
			// Prints every instance field of Manager.Objects as name=value; Manager's Awake set
			// Objects during Load.
			Console.WriteLine(string.Join(" ", typeof(Manager).GetFields().Where(f => !f.IsStatic).Select(f => f.Name + "=" + f.GetValue(Manager.Objects))));
			// When an object has no UISprite, ?. gives null and only the name is printed.
			Console.WriteLine("active: " + string.Join(", ", GameObject.all.Where(o => o.activeSelf).Select(o => o.name + o.GetComponent<UISprite>()?.spriteName.Insert(0, " "))));
		}
	}

	public static void Load(string scene)
	{
		// Clearing drops the previous scene's objects; Manager is added again so its Awake sets
		// Objects afresh.
		GameObject.all.Clear();
		Add("Manager", typeof(Manager));
		if (scene == "aMainMenu") {
			Add("AppExit", typeof(AppExit));
			Add("btnShop", typeof(OpenShopPopup));
		}
		else if (scene == "levelSelection")
			Add("LvlSelectionBack", typeof(LvlSelectionBack));
		else if (scene == "game") {
			OpenPopup option = Add("btnOption", typeof(OpenPopup)).GetComponent<OpenPopup>();
			option.targetPopup = Add("Popup", typeof(Transform)).GetComponent<Transform>();
			// Starting inactive, Popup gets no Awake or Start and Find cannot see it.
			option.targetPopup.gameObject.SetActive(false);
			option.direksiyon = Add("Direksiyon");
			option.gaz = Add("Gaz", typeof(GazHiz));
			option.fren = Add("Fren", typeof(GazHiz));
			option.elfreni = Add("El Freni", typeof(GazHiz));
			option.solsinyal = Add("Sol Sinyal");
			option.sagsinyal = Add("Sag Sinyal");
			Add("Vites", typeof(GazHiz), typeof(UISprite), typeof(UIButton)).GetComponent<UISprite>().spriteName = "PalancaForward";
			Add("btnStart", typeof(GazHiz));
		}
		// Every active object gets Awake before any gets Start.
		Send("Awake");
		Send("Start");
		// The stub's LoadInterstitialAd sets loaded without dispatching, so the loaded event is
		// raised here, after Start.
		if (AndroidAdMobController.instance.loaded) AndroidAdMobController.instance.dispatch("on_interstitial_ad_loaded");
	}

	public static void Frame(string line)
	{
		string[] words = line.Split(' ');
		// For "El Freni OnPress true", true parses, so message is 4 - 2 = 2: object "El Freni",
		// method OnPress, argument true; "AppExit rate" gives 1, object "AppExit", method rate,
		// argument null.
		bool hasArgument = bool.TryParse(words[^1], out bool press);
		int message = words.Length - (hasArgument ? 2 : 1);
		// The whole line is tried as a key, then as a dialog answer, so "Escape" and "YES" never
		// reach an object.
		if (Enum.TryParse(line, out KeyCode key))
			Input.down = key;
		else if (Enum.TryParse(line, out AndroidDialogResult answer))
			AndroidDialog.current?.answer(answer);
		else if (message > 0)
			GameObject.Find(string.Join(" ", words, 0, message))?.SendMessage(words[message], hasArgument ? press : null);
		// Input.down is cleared after Update, so GetKeyDown is true for this one frame only.
		Send("Update");
		Input.down = null;
	}

	static GameObject Add(string name, params Type[] components)
	{
		GameObject o = new GameObject(name);
		foreach (Type type in components)
			o.AddComponent(type);
		return o;
	}

	static void Send(string message)
	{
		foreach (GameObject o in GameObject.all.Where(o => o.activeSelf))
			o.SendMessage(message, null);
	}
}
