/*
 * Debug options menu in which each parameterless method is an action grouped by its Category
 * attribute, all reached through the single static Current instance. The ads actions write the
 * areAdsDisabled flag, so saving and the banner follow through the systems and listeners that
 * react to it. The show actions go through AdService with the trigger cheat and null callbacks;
 * AdService invokes callbacks with ?., so nulls are accepted. The nested attributes only store the
 * values passed to their constructors.
 */
using System;
using System.ComponentModel;
using UnityEngine;

public class SROptions
{
	private static readonly SROptions _current = new SROptions();
	public static SROptions Current => _current;

	[Category("Ads")]
	public void EnableAds()
	{
		Contexts.sharedInstance.app.areAdsDisabled = false;
	}

	[Category("Ads")]
	public void DisableAds()
	{
		Contexts.sharedInstance.app.areAdsDisabled = true;
	}

	[Category("Ads")]
	public void ShowInterstitial()
	{
		// Goes through normal pacing, so this may only count a skip instead of showing an ad.
		AdService.Instance.ShowInterstitial("cheat", null);
	}

	[Category("Ads")]
	public void ShowRewardedVideo()
	{
		AdService.Instance.ShowRewardedVideo("cheat", null, null);
	}

	[Category("Firebase")]
	public void PrintFirebaseMessagingToken()
	{
		Debug.Log("Firebase Messaging Token " + Contexts.sharedInstance.app.firebaseMessagingToken.Value);
	}

	[Category("Gdpr")]
	public void RequiresUserInput()
	{
		Contexts.sharedInstance.app.ReplaceGdpr(GdprConsent.RequiresUserInput);
	}

	[Category("Gdpr")]
	public void NotRequired()
	{
		Contexts.sharedInstance.app.ReplaceGdpr(GdprConsent.NotRequired);
	}

	[Category("Gdpr")]
	public void OptIn()
	{
		Contexts.sharedInstance.app.ReplaceGdpr(GdprConsent.OptIn);
	}

	[Category("Gdpr")]
	public void OptOut()
	{
		Contexts.sharedInstance.app.ReplaceGdpr(GdprConsent.OptOut);
	}

	[Category("Gdpr")]
	public void ForceGdprPopup()
	{
		// Sets the Gdpr state and a PlayerPrefs marker; RemoveForceGdprPopup deletes the same key.
		Contexts.sharedInstance.app.ReplaceGdpr(GdprConsent.RequiresUserInput);
		PlayerPrefs.SetInt("Gdpr.ForceGdprPopup", 1);
	}

	[Category("Gdpr")]
	public void RemoveForceGdprPopup()
	{
		PlayerPrefs.DeleteKey("Gdpr.ForceGdprPopup");
	}

	[Category("Max")]
	public void ShowMediationDebugger()
	{
		// Calls the Android MAX SDK class directly.
		MaxSdkAndroid.ShowMediationDebugger();
	}
	
	[Category("UserData")]
	public void DeleteUserData()
	{
		// Clears every PlayerPrefs key, including both ads keys, but leaves in-memory components
		// unchanged until they are loaded again.
		PlayerPrefs.DeleteAll();
	}

	public event SROptionsPropertyChanged PropertyChanged;

	public void OnPropertyChanged(string propertyName)
	{
		if (PropertyChanged != null)
			PropertyChanged(this, propertyName);
	}

	[AttributeUsage(AttributeTargets.Property)]
	public sealed class NumberRangeAttribute : Attribute
	{
		public readonly double Max;
		public readonly double Min;

		public NumberRangeAttribute(double min, double max)
		{
			Min = min;
			Max = max;
		}
	}

	[AttributeUsage(AttributeTargets.Property)]
	public sealed class IncrementAttribute : Attribute
	{
		public readonly double Increment;

		public IncrementAttribute(double increment)
		{
			Increment = increment;
		}
	}

	[AttributeUsage(AttributeTargets.Property | AttributeTargets.Method)]
	public sealed class SortAttribute : Attribute
	{
		public readonly int SortPriority;

		public SortAttribute(int priority)
		{
			SortPriority = priority;
		}
	}

	[AttributeUsage(AttributeTargets.Property | AttributeTargets.Method)]
	public sealed class DisplayNameAttribute : Attribute
	{
		public readonly string Name;

		public DisplayNameAttribute(string name)
		{
			Name = name;
		}
	}
}
