/*
 * Drives Program.Load and Program.Frame with the same lines the console loop reads, then checks
 * Manager.Objects and the values the stubs record. GameObject.all, the plug-in singletons,
 * Application and Input are static and outlive each test; Load clears only the objects, so each
 * test loads its scene first. xUnit builds a new instance per test, so the constructor resets quit
 * every time.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Program;

// One test a job; one class, as the state is shared.
public class JobTests
{
	const string store = "https://play.google.com/store/apps/details?id=";
	/// <summary>
	/// Each Load's Awake replaces Objects, so m is the current scene's Manager.
	/// </summary>
	Manager m => Manager.Objects;

	public JobTests() { Application.quit = false; }

	static void Run(string scene, params string[] lines)
	{
		Load(scene);
		foreach (string line in lines)
			Frame(line);
	}

	[Fact]
	public void MainMenuStartUp()
	{
		Load("aMainMenu");
		Assert.Equal("YOUR_ADMOB_INTERSTITIAL_AD_UNIT_ID", AndroidAdMobController.instance.interstitialUnit);
		Assert.True(AndroidAdMobController.instance.loaded && AndroidGoogleAnalytics.instance.tracking);
		Assert.Equal((false, true, "connected"), (m.appStatus, m.isConnected, Debug.last));
	}

	[Fact]
	public void ExitOnYesQuitsWhenTheAdCloses()
	{
		Run("aMainMenu", "Escape");
		Assert.Equal("Exit / Are you sure? / Yes / No", AndroidDialog.current.text);
		Frame("YES");
		Assert.True(Application.quit && !AndroidAdMobController.instance.loaded);
		// Frame never resets quit, so it is cleared by hand before the second round.
		Application.quit = false;
		Frame("Escape");
		Frame("YES");
		Assert.True(Application.quit);
	}

	[Fact]
	public void ExitOnNoRunsOnAndDropsTheListener()
	{
		// current still holds the answered dialog, so YES dispatches complete again; quit staying
		// false shows no listener is left.
		Run("aMainMenu", "Escape", "NO", "YES");
		Assert.False(Application.quit);
	}

	[Fact]
	public void Rate()
	{
		Run("aMainMenu", "AppExit rate");
		Assert.StartsWith(store, Application.url);
	}

	[Fact]
	public void Share()
	{
		Run("aMainMenu", "AppExit share");
		Assert.NotEmpty(AndroidSocialGate.caption);
		Assert.Contains(store, AndroidSocialGate.text);
	}

	void Lever(string sprite, bool vites, float gaz)
	{
		GameObject lever = GameObject.Find("Vites");
		Assert.Equal((sprite, sprite, vites, gaz, 0f), (lever.GetComponent<UISprite>().spriteName, lever.GetComponent<UIButton>().normalSprite, m.vites, m.gaz, m.geri));
	}

	[Fact]
	public void GearLever()
	{
		// Gaz is held before each change, yet Lever expects gaz 0 after it.
		Run("game", "Gaz OnPress true", "Vites changeGear");
		Lever("PalancaReverse", true, 0);
		Frame("Gaz OnPress true");
		Frame("Vites changeGear");
		Lever("PalancaForward", false, 0);
	}

	[Fact]
	public void StartCarHidesTheButton()
	{
		Run("game", "btnStart startCar");
		Assert.Null(GameObject.Find("btnStart"));
	}

	void Pedals(float gaz, float fren, float geri, float elfreni)
	{
		Assert.Equal((gaz, fren, geri, elfreni), (m.gaz, m.fren, m.geri, m.elfreni));
	}

	[Fact]
	public void PedalsAndHandbrake()
	{
		Run("game", "Gaz OnPress true");
		Pedals(1, 0, 0, 0);
		Frame("El Freni OnPress true");
		Frame("Fren OnPress true");
		Pedals(0, 1, 0, 1);
		Frame("El Freni OnPress false");
		Frame("Gaz OnPress false");
		Pedals(0, 0, 0, 0);
		// After changeGear, a Gaz press is expected in geri instead of gaz, and releasing Fren is
		// expected to clear it.
		Frame("Vites changeGear");
		Frame("Gaz OnPress true");
		Pedals(0, 0, 1, 0);
		Frame("Fren OnPress false");
		Pedals(0, 0, 0, 0);
	}

	void Paused(string line, bool paused)
	{
		Load("game");
		// gameFinished is the opposite of the expected pause, so the false case checks that Escape
		// does nothing after the game ends.
		m.gameFinished = !paused;
		Frame(line);
		Assert.Equal((paused, paused, paused), (m.isPaused, m.banner.shown, GameObject.Find("Popup") != null));
		// The game scene has 11 objects with Popup inactive, so 10 are active; paused, 5 remain,
		// Popup among them.
		Assert.Equal(paused ? 5 : 10, GameObject.all.Count(o => o.activeSelf));
	}

	[Fact]
	public void PausePopup()
	{
		Paused("btnOption OnClick", true);
		Paused("Escape", true);
		Paused("Escape", false);
	}

	[Fact]
	public void BackFromLevelSelection()
	{
		Run("levelSelection", "Escape");
		Assert.Equal("aMainMenu", Application.level);
	}

	[Fact]
	public void OpenShop()
	{
		Run("aMainMenu", "btnShop OnClick");
		Assert.Equal("carSelection", Application.level);
	}
}
