using System;
using UnityEngine;
using Boo.Lang.Runtime;

[System.Serializable]
public class WeaponScript : MonoBehaviour {
	//this is true while the weapon is zoomed for aiming
	[NonSerialized] public static bool aimPressed = false;
}
