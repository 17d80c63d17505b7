using System;
using UnityEngine;
using Boo.Lang.Runtime;

[System.Serializable]
public class GamePlayZoomController : MonoBehaviour {
	 public string  btn_type = null;
	 public GUITexture BtnGuiTexture = null;
	 public Texture2D onNorml = null;
	 public Texture2D onClick = null;
	 public Texture2D offNorml = null;
	 public Texture2D offClick = null;
	 public int zoomFlag = 1;
	
	 //this is called when awake always gets involked first
	 public virtual void Awake() {
		zoomFlag =1;//this is by default so 1 means on normal mode
		if(zoomFlag == 1)
		  guiTexture.texture =  onNorml;//this changes the content in the button
		else
		  guiTexture.texture =  offNorml;
	}
	
	//this is called when we hold the mouse presse perticular touch
	public virtual void OnMouseDown() {
		if(zoomFlag == 1)
		  guiTexture.texture =  onClick;
		else
		  guiTexture.texture =  offClick;
	}
	
	//this is called when we release the perticular touch
	public virtual void OnMouseUp() {
		// Each release flips zoomFlag and the aim state together.
		if(zoomFlag == 0){
		  guiTexture.texture = onNorml;
		 zoomFlag = 1;
		}else {
		  guiTexture.texture = offNorml;
		  zoomFlag = 0;
		}
		this.action_perform_on_btns();
	}
	
	public virtual void action_perform_on_btns()
	{
		if("Zoom" == this.btn_type)
			WeaponScript.aimPressed =! WeaponScript.aimPressed;//this enables zooming for the weapon
	}
	
	//this intializes zoomController
	public virtual void InitializeZoomController()
	{
		Debug.Log("initialized");
		this.Awake();
	}
	
	public virtual void Main() {
	} 
}
