/*
 * Each test builds a TeltaLia with fixed Android and Apple IDs and lets one frame run its Start.
 * It then calls TeltaLia's static methods and compares the host log with the store links and ad
 * calls it expects. GameTest clears the first-start flag, so the setup lines appear for the first
 * TeltaLia of each test.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// TeltaLia on an object, as the scenes hold it; its first Start sets up the ad networks.
/// </summary>
public class TeltaLiaTests : GameTest
{
	static void Start (AccountName account = AccountName.JalvaNex, GameType genre = GameType.Game2D, AMPosition position = AMPosition.Bottom, string unityId = "unity-game")
	{
		TeltaLia ads = new GameObject ("TeltaLia").AddComponent<TeltaLia> ();
		ads.PSBannerID = "banner";
		ads.PSInterstitialID = "interstitial";
		ads.PSUnityID = unityId;
		ads.GooglePackage = "com.example.game";
		ads.APBannerID = "apple-banner";
		ads.APInterstitialID = "apple-interstitial";
		ads.APUnityID = "apple-unity";
		ads.AppleURL = "https://apps.example/game";
		ads.GameAccount = account;
		ads.GameGenre = genre;
		ads.BannerPosition = position;
		// One frame is enough for Start to run and log the ad setup.
		Frames (1);
	}

	[Theory]
	[InlineData (AccountName.JalvaNex, "Alpha")]
	[InlineData (AccountName.DorralorStudio, "Beta")]
	[InlineData (AccountName.BrameFen, "Gamma")]
	[InlineData (AccountName.TalriZa, "Delta")]
	[InlineData (AccountName.BrataLio, "Epsilon")]
	[InlineData (AccountName.SelvaLin, "Zeta")]
	[InlineData (AccountName.RenbeBex, "Eta")]
	public void LoadMoreFunOpensTheAccountsPublisherSearch (AccountName account, string publisher)
	{
		Start (account);
		TeltaLia.LoadMoreFun ();
		Assert.Equal ("url market://search?q=pub:Publisher " + publisher, Host.Log.Last ());
	}

	[Fact]
	public void RateUsOpensTheStorePageAndNothingOpensBehindTheExitDialog ()
	{
		Start ();
		TeltaLia.RateUs ();
		Assert.Equal ("url market://details?id=com.example.game", Host.Log.Last ());
		// With the exit dialog flagged, neither RateUs nor LoadMoreFun logs anything.
		GameManager.Instance.b_ExitDialogEnable = true;
		int lines = Host.Log.Count;
		TeltaLia.RateUs ();
		TeltaLia.LoadMoreFun ();
		Assert.Equal (lines, Host.Log.Count);
	}

	[Theory]
	[InlineData (AMPosition.Top, "Top")]
	[InlineData (AMPosition.Bottom, "Bottom")]
	public void FirstStartShowsTheBannerAndPreparesTheAdsOnce (AMPosition position, string at)
	{
		Start (position: position);
		string[] once = {
			"admob banner banner SmartBanner at " + at,
			"admob banner banner load, child-directed True",
			"admob banner banner shown",
			"admob interstitial interstitial load, child-directed True",
			"unity ads initialize unity-game",
			"chartboost cache interstitial Default"
		};
		// The setup logs these six lines in this order: the banner is placed, loaded
		// child-directed and shown. Then the interstitial is loaded, Unity Ads is initialized and
		// a Chartboost interstitial is cached.
		Assert.Equal (once, Host.Log);
		// A second TeltaLia with other settings adds no lines, so this setup runs only once.
		Start (AccountName.RenbeBex, GameType.Game3D, AMPosition.Top, "other");
		Assert.Equal (once, Host.Log);
	}

	[Fact]
	public void OnIOSTheAppleIdsAndPageAreUsed ()
	{
		// The platform is set before Start, which then uses the Apple IDs. RateUs then opens
		// AppleURL instead of the market link.
		Host.Platform = RuntimePlatform.IPhonePlayer;
		Start ();
		Assert.Contains ("admob banner apple-banner SmartBanner at Bottom", Host.Log);
		Assert.Contains ("admob interstitial apple-interstitial load, child-directed True", Host.Log);
		Assert.Contains ("unity ads initialize apple-unity", Host.Log);
		TeltaLia.RateUs ();
		Assert.Equal ("url https://apps.example/game", Host.Log.Last ());
	}

	[Fact]
	public void A3DGameRequestIsNotChildDirected ()
	{
		Start (genre: GameType.Game3D);
		// The 3D genre leaves the request untagged, and no line may end in child-directed True.
		Assert.Contains ("admob interstitial interstitial load, child-directed untagged", Host.Log);
		Assert.DoesNotContain (Host.Log, line => line.EndsWith ("child-directed True"));
	}

	[Theory]
	[InlineData ("unity-game", "unity ads video shown")]
	[InlineData ("", "admob interstitial interstitial shown")]
	public void ShowUnityAdShowsTheVideoWhenReadyElseTheInterstitial (string unityId, string shown)
	{
		Start (unityId: unityId);
		// Called twice, it must show twice. With an empty Unity ID, the AdMob interstitial is
		// shown instead.
		TeltaLia.ShowUnityAd ();
		TeltaLia.ShowUnityAd ();
		Assert.Equal (2, Host.Log.Count (line => line == shown));
	}

	[Fact]
	public void HideAndVisibleAdmobHideAndShowTheBanner ()
	{
		Start ();
		TeltaLia.HideAdmob ();
		Assert.Equal ("admob banner banner hidden", Host.Log.Last ());
		TeltaLia.VisibleAdmob ();
		Assert.Equal ("admob banner banner shown", Host.Log.Last ());
	}
}
