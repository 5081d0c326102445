// Stand-ins for the ad SDKs (Google Mobile Ads, Unity Ads, Chartboost): nothing is fetched or
// drawn; each call tells the host's log what it was asked.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public class AdSize
	{
		public static readonly AdSize SmartBanner = new AdSize ("SmartBanner");

		readonly string size;

		AdSize (string size)
		{
			this.size = size;
		}

		public override string ToString ()
		{
			return size;
		}
	}

	public class AdRequest
	{
		bool? childDirected;

		public override string ToString ()
		{
			return "child-directed " + (childDirected.HasValue ? childDirected.ToString () : "untagged");
		}

		public class Builder
		{
			readonly AdRequest request = new AdRequest ();

			public Builder TagForChildDirectedTreatment (bool tag)
			{
				request.childDirected = tag;
				return this;
			}

			public AdRequest Build ()
			{
				return request;
			}
		}
	}

	public class AdFailedToLoadEventArgs : EventArgs
	{
	}

	public class CustomNativeEventArgs : EventArgs
	{
	}

	public class BannerView
	{
		readonly string unit;

		/// <summary>
		/// position is the game's AdPosition, which the game itself declares.
		/// </summary>
		public BannerView (string adUnitId, AdSize adSize, Enum position)
		{
			unit = adUnitId;
			Host.Write ("admob banner " + unit + " " + adSize + " at " + position);
		}

		public void LoadAd (AdRequest request)
		{
			Host.Write ("admob banner " + unit + " load, " + request);
		}

		public void Show ()
		{
			Host.Write ("admob banner " + unit + " shown");
		}

		public void Hide ()
		{
			Host.Write ("admob banner " + unit + " hidden");
		}
	}

	/// <summary>
	/// Shows only once loaded, and each load once.
	/// </summary>
	public class InterstitialAd
	{
		readonly string unit;
		bool loaded;

		public InterstitialAd (string adUnitId)
		{
			unit = adUnitId;
		}

		public void LoadAd (AdRequest request)
		{
			loaded = true;
			Host.Write ("admob interstitial " + unit + " load, " + request);
		}

		public void Show ()
		{
			Host.Write ("admob interstitial " + unit + (loaded ? " shown" : " not loaded"));
			loaded = false;
		}
	}
}

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		internal static string gameId;

		public static bool isSupported { get { return true; } }

		public static void Initialize (string gameId)
		{
			Advertisement.gameId = gameId;
			Host.Write ("unity ads initialize " + gameId);
		}

		/// <summary>
		/// Ready once initialized with a game id that isn't empty.
		/// </summary>
		public static bool IsReady ()
		{
			return !string.IsNullOrEmpty (gameId);
		}

		public static void Show ()
		{
			Host.Write ("unity ads video shown");
		}
	}
}

namespace ChartboostSDK
{
	public class CBLocation
	{
		public static readonly CBLocation Default = new CBLocation ("Default");

		readonly string location;

		CBLocation (string location)
		{
			this.location = location;
		}

		public override string ToString ()
		{
			return location;
		}
	}

	public static class Chartboost
	{
		public static void cacheInterstitial (CBLocation location)
		{
			Host.Write ("chartboost cache interstitial " + location);
		}

		public static void showInterstitial (CBLocation location)
		{
			Host.Write ("chartboost show interstitial " + location);
		}
	}
}
