/*
 * Sets up ads once per app run from IDs typed into the inspector and offers static calls to show
 * them. The first instance's Start copies its fields into statics, choosing Apple or Google Play
 * IDs by platform, then creates a Google Mobile Ads banner and interstitial, initialises Unity Ads
 * and caches a Chartboost interstitial. The static show and hide methods can be called from any
 * script but need that Start to have run, because banner and interstitial stay null until then.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class TeltaLia : MonoBehaviour{

	[Header("Google Ad Id's")]
	public string PSBannerID = string.Empty;
	[Space(8)]
	public string PSInterstitialID = string.Empty;
	[Space(8)]
	public string PSUnityID = string.Empty;
	[Space(20)]
	public string GooglePackage=string.Empty;

	[Header("Apple Ad Id's")]
	[Space (8)]
	public string APBannerID = string.Empty;
	
	[Space (8)]
	public string APInterstitialID = string.Empty;
	
	[Space (8)]
	public string APUnityID = string.Empty;
	
	[Space (8)]
	public string AppleURL = string.Empty;
	
	[Space(20)]
	public AMPosition BannerPosition;
	[Space(20)]
	public AccountName GameAccount;
	[Space(20)]
	public GameType GameGenre;
	
	public bool IOSBannerTest = false;
	
	
	/// <summary>
	/// Static copies of the inspector values, so the static methods can read them without an
	/// instance.
	/// </summary>
	private static string AMBannerLoc = null;
	private static string AMInterstitialLoc = null;
	
	private static string AndroidUnityIDLoc=null;
	private static string IOSUnityIDLoc=null;
	private static string AppleUrlLoc =null;
	private static string BannerPosLoc = null;
	private static string GooglePackageLoc=null;
	private static string AccountNameLoc = null;
	private static string GameGenreLoc = null;
	private static bool BannerTestLoc = false;

	
	public static bool FirstTimeFlag = false;
	public static BannerView banner;
	public static InterstitialAd interstitial;
	
	void Start () {
		
		// Only the first TeltaLia ever starts the SDKs. Later instances leave them alone.
		if(!FirstTimeFlag){
			FirstTimeFlag = true;
			// Enum names are kept as strings; the banner position, ad request and store search
			// compare against them.
			BannerPosLoc = BannerPosition.ToString();
			AccountNameLoc = GameAccount.ToString();
			GameGenreLoc = GameGenre.ToString();
		
			// Only IPhonePlayer counts as iOS; every other platform, the editor included, takes
			// the Google Play IDs.
			bool iOS = Application.platform == RuntimePlatform.IPhonePlayer;
			AMBannerLoc = iOS ? APBannerID : PSBannerID;
			AMInterstitialLoc = iOS ? APInterstitialID : PSInterstitialID;
			AndroidUnityIDLoc = PSUnityID;
			IOSUnityIDLoc = APUnityID;
			AppleUrlLoc = AppleURL;

			GooglePackageLoc = GooglePackage;

	
			InitializeAdmobBanner();
			InitializeAdmobInterstitial();
			InitializeUnityAds();
			InitializeChartboost();
		}
	}

	private static void InitializeAdmobBanner(){
		// Any position other than Top puts the banner at the bottom.
		if(BannerPosLoc.Equals("Top")){
			banner = new BannerView(AMBannerLoc, AdSize.SmartBanner, AdPosition.Top);
		}else{
			banner = new BannerView(AMBannerLoc, AdSize.SmartBanner, AdPosition.Bottom);
		}

	
		banner.LoadAd(createAdRequest());
		banner.Show();
	}

	public static void InitializeAdmobInterstitial(){
	
		// Replaces the previous interstitial reference with a fresh one that starts loading.
		interstitial = new InterstitialAd(AMInterstitialLoc);
		interstitial.LoadAd(createAdRequest());
	}
	
	public static void ShowAdmobInterstitial(){

		interstitial.Show();
		// A shown interstitial can't be shown again, so the next one is loaded at once.
		InitializeAdmobInterstitial();
	}

	private static AdRequest createAdRequest(){
		// Game2D requests are tagged for child-directed treatment; every other genre gets an
		// untagged request.
		if(GameGenreLoc.Equals("Game2D")){
			return new AdRequest.Builder()
					.TagForChildDirectedTreatment(true)
					.Build();
		}else if(GameGenreLoc.Equals("Game3D")){
			return new AdRequest.Builder().Build();
		}else{
			return new AdRequest.Builder().Build();
		}
	}

	public static void VisibleAdmob(){
		banner.Show();
	}

	public static void HideAdmob(){
		banner.Hide();
	}

	public void InitializeUnityAds(){
		// iOS uses the Apple Unity ID; every other platform the Android one.
		string AdsId = Application.platform == RuntimePlatform.IPhonePlayer ? IOSUnityIDLoc : AndroidUnityIDLoc;
		

		if(UnityEngine.Advertisements.Advertisement.isSupported){
			UnityEngine.Advertisements.Advertisement.Initialize(AdsId);
		}
	}

	public static void ShowUnityAd(){
		// Falls back to the AdMob interstitial when Unity Ads has no ad ready.
		if(UnityEngine.Advertisements.Advertisement.IsReady()){
			UnityEngine.Advertisements.Advertisement.Show();
		}else{
			ShowAdmobInterstitial();
		}
	}

	private void InitializeChartboost(){
		// Cached at the Default location so ShowChartboost, which uses the same location, can show
		// it.
		ChartboostSDK.Chartboost.cacheInterstitial(ChartboostSDK.CBLocation.Default);
	}
	
	public static void ShowChartboost(){
		ChartboostSDK.Chartboost.showInterstitial(ChartboostSDK.CBLocation.Default);
	}

	public static void RateUs(){
		// Does nothing while the exit dialog flag is set.
		if(!GameManager.Instance.b_ExitDialogEnable){
				Application.OpenURL(Application.platform == RuntimePlatform.IPhonePlayer ? AppleUrlLoc : "market://details?id=" + GooglePackageLoc);
	
		}
	}
	
	public static void LoadMoreFun(){
		if(!GameManager.Instance.b_ExitDialogEnable){
			// An account name matching none of these opens nothing.
			if(AccountNameLoc.Equals("JalvaNex")){
	
					Application.OpenURL("market://search?q=pub:Publisher Alpha");	
		
			}else if(AccountNameLoc.Equals("DorralorStudio")){

					Application.OpenURL("market://search?q=pub:Publisher Beta");	
	
			}else if(AccountNameLoc.Equals("BrameFen")){
	
					Application.OpenURL("market://search?q=pub:Publisher Gamma");	
		
			}else if(AccountNameLoc.Equals("TalriZa")){

					Application.OpenURL("market://search?q=pub:Publisher Delta");	
	
			}else if(AccountNameLoc.Equals("BrataLio")){
	
					Application.OpenURL("market://search?q=pub:Publisher Epsilon");	
		
			}else if(AccountNameLoc.Equals("SelvaLin")){

					Application.OpenURL("market://search?q=pub:Publisher Zeta");	
	
			}else if(AccountNameLoc.Equals("RenbeBex")){
	
					Application.OpenURL("market://search?q=pub:Publisher Eta");	
				
			}
			
		}
	}

}
