using System;
using UnityEngine;
using Boo.Lang.Runtime;
using System.Collections;

[System.Serializable]
public class FaderCamera : MonoBehaviour {
	public Texture2D fadeTexture;
	public float fadeSpeed = 0.2f;
	public int drawDepth = -1000;
	
	private bool fadeOutController = true;
	private bool fadeInController;
	private float alphaOut = 1.0f;
	private float alphaIn;
	/// <summary>
	/// Stays -1; fade-out adds it and fade-in subtracts it, so one sign drives both directions.
	/// </summary>
	private int fadeDir = -1;//this is to fade out case 
	
	//this gets called every frames
	public virtual void OnGUI() {
		if(fadeOutController == true){
			this.FadeOut();
		}
		if(fadeInController == true){
			this.FadeIn();
		}
	}
	
	public virtual void Start () {
		
	}
	
	//for Fade out
	public virtual void FadeOut () {
		// At fadeSpeed 0.2 the alpha drops 0.2 per second, so 1 to 0.1 takes about 4.5 seconds.
		alphaOut += fadeDir * fadeSpeed * Time.deltaTime;//this determines the speed of fade
		alphaOut = Mathf.Clamp01(alphaOut);//this makes sure that our alpha is between 0 and 1
		GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, alphaOut); //this set the alpha so teh color is visible
		GUI.depth = drawDepth;//this makes the texture is visible with lower depth so make is visible over other things
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), fadeTexture);//this draw the texture in screen
		// Handing over at 0.1 rather than 0 means the texture never fully disappears between
		// cycles.
		if (alphaOut <= 0.1f) {
			fadeOutController = false;
			fadeInController = true;
			// Starts fade-in from the same alpha fade-out ended on, so there is no visible jump.
			alphaIn = 0.1f;
		}
	}
	
	//for Fade in
	public virtual void FadeIn () {
		alphaIn -= fadeDir * fadeSpeed * Time.deltaTime;//this determines the speed of fade
		alphaIn = Mathf.Clamp01(alphaIn);//this makes sure that our alpha is between 0 and 1
		GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, alphaIn); //this set the alpha so teh color is visible
		GUI.depth = drawDepth;//this makes the texture is visible with lower depth so make is visible over other things
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), fadeTexture);//this draw the texture in screen
		// Rising 0.1 to 0.7 at 0.2 per second takes about 3 seconds.
		if (alphaIn >= 0.7f) {
			StartCoroutine_Auto(GivePauseAndChangeCamera());
			fadeInController = false;
			fadeOutController = true;
			// Fade-out restarts from 0.7, not 1, so later cycles run between 0.1 and 0.7.
			alphaOut = 0.7f;
		}
	}
	
	//for giving pause and change the cam position
	public virtual IEnumerator GivePauseAndChangeCamera ()
	{
		((ChangeCameraPositions)GetComponent(typeof(ChangeCameraPositions))).ChangePosition();
		yield return new WaitForSeconds(1);
	}
	
	public virtual void Main() {
	} 
}
