// Stand-in for the Android plug-in's ads, analytics, Play sign-in, native dialog and sharing: prints each call.
using System;
using System.Collections.Generic;

public class CEvent { public object dispatcher, data; }

public class EventDispatcher
{
	Dictionary<string, Action<CEvent>> listeners = new();
	public void addEventListener(string name, Action listener) => addEventListener(name, e => listener());
	public void addEventListener(string name, Action<CEvent> listener) => listeners[name] = listeners.GetValueOrDefault(name) + listener;
	public void removeEventListener(string name, Action<CEvent> listener) => listeners[name] -= listener;
	public void dispatch(string name, object data = null) => listeners.GetValueOrDefault(name)?.Invoke(new CEvent { dispatcher = this, data = data });
}

public class AndroidAdMobController : EventDispatcher
{
	public static AndroidAdMobController instance = new();
	public string interstitialUnit;
	public bool loaded;
	public void Init(string bannerUnit, string interstitialUnit) => SetInterstisialsUnitID(interstitialUnit);
	public void SetInterstisialsUnitID(string unit) => Console.WriteLine("ads: unit " + (interstitialUnit = unit));
	public void LoadInterstitialAd() { Console.WriteLine("ads: interstitial loaded"); loaded = true; }

	public void ShowInterstitialAd()
	{
		if (!loaded)
			return;
		// A real interstitial stays open until the user closes it; this stub fires opened and
		// closed at once, inside the call.
		Console.WriteLine("ads: interstitial shown, then closed");
		loaded = false;
		dispatch("on_interstitial_ad_opened");
		dispatch("on_interstitial_ad_closed");
	}
}

public class AndroidAdBanner
{
	public bool shown;
	public void Show() { Console.WriteLine("ads: banner shown"); shown = true; }
}

public class AndroidGoogleAnalytics
{
	public static AndroidGoogleAnalytics instance = new();
	public bool tracking;
	public void StartTracking() { Console.WriteLine("analytics: tracking"); tracking = true; }
}

public class GooglePlayConnection : EventDispatcher
{
	public static GooglePlayConnection instance = new();
	/// <summary>
	/// Real sign-in completes later and can fail; this stub dispatches player_connected at once,
	/// every time.
	/// </summary>
	public void connect() { Console.WriteLine("sign-in: connect"); dispatch("player_connected"); }
}

public enum AndroidDialogResult { YES, NO, CLOSED }

public class AndroidDialog : EventDispatcher
{
	public static AndroidDialog current;
	public string text;

	public static AndroidDialog Create(string title, string message, string yes, string no)
	{
		Console.WriteLine("dialog: " + (title = title + " / " + message + " / " + yes + " / " + no));
		return current = new AndroidDialog { text = title };
	}

	public void answer(AndroidDialogResult result) => dispatch("complete", result);
}

public static class AndroidSocialGate
{
	public static string caption, text;

	public static void StartShareIntent(string caption, string text, string extra)
	{
		Console.WriteLine("share: " + (AndroidSocialGate.caption = caption) + " / " + (AndroidSocialGate.text = text));
	}
}
