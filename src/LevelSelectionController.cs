/*
 * Runs the level-selection buttons: Start shows an ad, reveals the preview for the stored
 * CurrentMap and hides the loading object; releasing a button either returns to the story scene or
 * loads the chosen map scene.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[System.Serializable]
public class LevelSelectionController : MonoBehaviour {
	public string  btn_type = null;
	public GUITexture BtnGuiTexture = null;
	public Texture2D normalBtnImage = null;
	public Texture2D SelecterBtnImage = null;
	public GameObject loading = null;
	public GameObject play = null;
	public GameObject Map_1 = null;
	public GameObject Map_2 = null;
	public GameObject Map_3 = null;
    
    public virtual void Start() {
        this.ShowAds();
        this.ActivateMap();
        loading.SetActive(false);
     }
     
    public virtual void ShowAds() {
        // DontRequireReceiver only tolerates a missing method; if no object is named
        // AdsController, Find returns null and this call throws.
        GameObject.Find("AdsController").SendMessage("ShowHeyZap", SendMessageOptions.DontRequireReceiver);
	}
    
    public virtual void HideAds() {
		Debug.Log("Hide ad mob");
        GameObject.Find("AdsController").SendMessage("HideAdmobBanner", SendMessageOptions.DontRequireReceiver);
    }
     
	public virtual void ActivateMap()
	{
		Map_1.SetActive(false);
		Map_2.SetActive(false);
		Map_3.SetActive(false);
		// Any value other than 1 to 3, such as 0 when the key was never set, is rewritten to 1 so
		// the play button has a scene to load.
		if(PlayerPrefs.GetInt("CurrentMap") == 1)
			Map_1.SetActive(true);
		else if(PlayerPrefs.GetInt("CurrentMap") == 2)
			Map_2.SetActive(true);
		else if(PlayerPrefs.GetInt("CurrentMap") == 3)
			Map_3.SetActive(true);
		
		else 
		{
			PlayerPrefs.SetInt("CurrentMap", 1);
			Map_1.SetActive(true);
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
			if("back" == this.btn_type){
				loading.SetActive(true);
				// Makes GameStarter's Start enable the controls directly instead of showing the
				// story again.
				GameStarter.showStory = false;
				Application.LoadLevel("Story");
			}
			if("play" == this.btn_type){
				this.HideAds();
				loading.SetActive(true);
				play.SetActive(false);
				// Builds the scene name from the stored map, e.g. CurrentMap 2 loads Map_2.
				Application.LoadLevel("Map_"+PlayerPrefs.GetInt("CurrentMap"));
			}
	}

    public virtual void Update() {
    }
    
    public virtual void Main() {
    } 
}
