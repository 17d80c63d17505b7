using System;
using UnityEngine;
using Boo.Lang.Runtime;

[System.Serializable]
public class GameStarterSoundController : MonoBehaviour {
	 public string  btn_type = null;
	 public GameObject music_player = null;
	 public Texture2D onNorml = null;
	 public Texture2D offNorml = null;
	 public Texture2D onClick = null;
	 public Texture2D offClick = null;
	 public int musicFlag = 1;
	
	//this is called when awake always gets involked first
	public virtual void Awake() {
		// Writing back the read value creates missing keys, stored as 0, which means off.
		PlayerPrefs.SetInt("Music",PlayerPrefs.GetInt("Music"));
		PlayerPrefs.SetInt("Sound",PlayerPrefs.GetInt("Sound"));
		
		if("Music" == this.btn_type){
			musicFlag = PlayerPrefs.GetInt("Music");
		}
		if("Sound" == this.btn_type){
			musicFlag = PlayerPrefs.GetInt("Sound");
		}
		
		// musicFlag also holds the Sound state when btn_type is "Sound"; only "Music" drives the
		// player object.
		if(musicFlag == 1)
		{
			if("Music" == this.btn_type)
				music_player.SetActive(true);
			guiTexture.texture =  onNorml;//this changes the content in the button 
		}
		else
		{
			if("Music" == this.btn_type)
				music_player.SetActive(false);
			guiTexture.texture =  offNorml;
		}
		
	}
	
	//this is called when we hold the mouse presse perticular touch
	public virtual void OnMouseDown() {
		if(musicFlag == 1)
		  guiTexture.texture =  onClick;
		else
		  guiTexture.texture =  offClick;
	}
	
	//this is called when we release the perticular touch
	public virtual void OnMouseUp() {
		// Flip then save, so the stored value always matches the new image.
		if(musicFlag == 0){
		  guiTexture.texture = onNorml;
		  if("Music" == this.btn_type)
			music_player.SetActive(true);
		  musicFlag = 1;
		}else {
		  guiTexture.texture = offNorml;
		  if("Music" == this.btn_type)
			music_player.SetActive(false);
		  musicFlag = 0;
		}
		this.action_perform_on_btns();
	}
	
	public virtual void action_perform_on_btns()
	{
		if("Music" == this.btn_type)
			PlayerPrefs.SetInt("Music",musicFlag);
		if("Sound" == this.btn_type)
			PlayerPrefs.SetInt("Sound",musicFlag);
	}
	
    public virtual void Start() {
    }

    public virtual void Update() {
    }
    
    public virtual void Main() {
    } 
}
