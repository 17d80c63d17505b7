using System;
using UnityEngine;
using Boo.Lang.Runtime;

[System.Serializable]
public class GamePlayZoom : MonoBehaviour {
	public string btn_type = null;
	public Texture2D OnNorml;
	public Texture2D OnClick;
	public Texture2D OffNorml;
	public Texture2D OffClick;
	public int zoomFlag = 1;
	
	//Awake happens when we get onto gameplay screen
	public virtual void Awake() {
		// Forced to 1 on every Awake, so a value set in the inspector is ignored.
		zoomFlag =1;//this is by default so 1 means on normal mode
		if(zoomFlag == 1)
			guiTexture.texture =  OnNorml;//this changes the content in the button
		else
		   guiTexture.texture =  OffNorml;
	}
	
	//this gets called every frame
	public virtual void Update() {
		if(Input.touches.Length > 0){
		   for(int i=0;i< Input.touchCount;i++){
				if(guiTexture.HitTest(Input.GetTouch(i).position)){
					// Began only shows the pressed image; the toggle happens on Ended.
					if(Input.GetTouch(i).phase == TouchPhase.Began){
						if(zoomFlag == 1)
							guiTexture.texture =  OnClick;
						else
							guiTexture.texture =  OffClick;
					}
					if(Input.GetTouch(i).phase == TouchPhase.Ended){
						// Flag and image flip before the action, and every release toggles aim
						// once.
						if(zoomFlag == 0){
							guiTexture.texture = OnNorml;
							zoomFlag = 1;
						}
						else {
							guiTexture.texture = OffNorml;
							zoomFlag = 0;
						}
						this.ActionContorlSinglePress();
					}
				}
			}
		}
	}
	
	public virtual void ActionContorlOnLongPress()
	{
	}
	
	public virtual void ActionContorlSinglePress()
	{
		if("Zoom" == this.btn_type)
			WeaponScript.aimPressed =! WeaponScript.aimPressed;//this enables zooming for the weapon
	}
	
	public virtual void Main() {
	} 
}
