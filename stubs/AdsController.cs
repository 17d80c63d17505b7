// Stand-in for the ads service: no ads are fetched or shown, each message prints one line.
using System;
using UnityEngine;

public class AdsController : MonoBehaviour {
	public virtual void ShowHeyZap() {
		Console.WriteLine("ad shown");
	}

	public virtual void HideAdmobBanner() {
		Console.WriteLine("ad hidden");
	}
}
