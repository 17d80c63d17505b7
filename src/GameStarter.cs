/*
 * Drives a start-screen button: hover and press swap between two textures, and release runs the
 * action chosen by btn_type, which loads level selection, opens an external page or skips the
 * story. Skipping, or starting with showStory cleared, hands control to ChangeCameraPositions on
 * the object named Camera.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[System.Serializable]
public class GameStarter : MonoBehaviour {
	public string  btn_type = null;
	public GUITexture BtnGuiTexture = null;
	public Texture2D normalBtnImage = null;
	public Texture2D SelecterBtnImage = null;
	public GameObject[] Texts = null;


   /// <summary>
   /// Static, so its value survives scene loads; the level-selection back button clears it so
   /// returning here goes straight to the controls.
   /// </summary>
   [NonSerialized] public static bool showStory = true;

    public virtual void Start() {
		// Each time this component starts, the chosen map resets to 1.
		PlayerPrefs.SetInt("CurrentMap", 1);
		if(showStory == false) {
			this.EnableControls();
		}
    }
    
    public virtual void OnMouseEnter() {
       this.BtnGuiTexture.texture = SelecterBtnImage;
    }
    
    public virtual void OnMouseExit() {
       this.BtnGuiTexture.texture = normalBtnImage;
    }

    public virtual void OnMouseDown() {
       this.BtnGuiTexture.texture = SelecterBtnImage;
    }

    public virtual void OnMouseUp() {
		this.action_perform_on_btns();
        this.BtnGuiTexture.texture = normalBtnImage;
    }
	
	public virtual void action_perform_on_btns()
	{
			if("Play" == this.btn_type)
				Application.LoadLevel("LevelSelection");
			if("More" == this.btn_type)
				Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
			if("Rate" == this.btn_type)
				Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.shooter");
			if("Skip" == this.btn_type)
				this.EnableControls();
	}

	public virtual void EnableControls ()
	{
		// Only the Skip button hides itself and silences the story texts; other buttons reaching
		// here from Start just enable the controls.
		if("Skip" == this.btn_type) {
			this.gameObject.SetActive(false);
			
			this.DisableTextSounds();
		}
			
		((ChangeCameraPositions)GameObject.Find("Camera").GetComponent(typeof(ChangeCameraPositions))).EnableControlsDirect();
	}
	
	//this mutes the sound of all the text object
	public virtual void DisableTextSounds()
	{
		foreach(GameObject Text in Texts){
			((AudioSource) Text.GetComponent(typeof(AudioSource))).enabled = false;
			((AudioSource) Text.GetComponent(typeof(AudioSource))).volume = 0;
		}
	}
	
    public virtual void Main() {
    } 
}
