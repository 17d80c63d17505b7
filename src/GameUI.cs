/*
 * Draws an immediate-mode pause overlay: a Pause button at the top while playing, and a box with
 * Resume and Quit buttons while paused. The paused state lives in showmainmenu, which PauseGame
 * toggles and both menu buttons clear; the cursor is locked only while the menu is hidden.
 * ShowMessage forwards centered text to the LabelText that Start picks up from the same object.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[System.Serializable]
public class GameUI : MonoBehaviour {
	 public GUISkin skin = null;



    /// <summary>
    /// Held as an object and read through RuntimeServices.ToBool, so the initial null counts as not
    /// paused.
    /// </summary>
    private object showmainmenu = null;
    
    
     public LabelText TextLabel = null;
     public AudioClip menuSound = null;
    
    public virtual void Start() {
        if(null != GetComponent(typeof(LabelText)))
            TextLabel = ((LabelText) GetComponent(typeof(LabelText)));
    }

    public virtual void Update() {
    }

    public virtual void PauseGame() {
        if(!RuntimeServices.ToBool(this.showmainmenu))
            this.showmainmenu = true;
        else 
            this.showmainmenu = false;
    }

    public virtual void OnGUI() {
        if(skin)
        {
            GUI.skin = skin;
			skin.label.fontSize = 25;
			skin.label.alignment = TextAnchor.UpperLeft;
            skin.label.fontSize = 15;
			skin.label.alignment = TextAnchor.UpperLeft;
        }
        if(RuntimeServices.ToBool(this.showmainmenu))
        {
            GUI.Box(new Rect(0, Screen.height / 2 - 60, Screen.width, 180), "Mainmenu");
            Screen.lockCursor = false;
            if(skin)
                skin.label.fontSize = 25;
            if(GUI.Button(new Rect(Screen.width / 2 - 150, Screen.height / 2, 300, 40), "RESUME"))
            {
                AudioSource.PlayClipAtPoint(this.menuSound, Vector3.zero);
                this.showmainmenu = false;
            }
            
            if(GUI.Button(new Rect(Screen.width / 2 - 150, Screen.height / 2 + 50, 300, 40), "QUIT"))
            {
                AudioSource.PlayClipAtPoint(this.menuSound, Vector3.zero);
                this.showmainmenu = false;
            }
        }
        else 
        {
            Screen.lockCursor = true;
            if(GUI.Button(new Rect(Screen.width / 2 - 100, 20, 200, 30), "Pause"))
                this.PauseGame();
        }
    }
    
    public virtual void ShowMessage(string text, float time) {
        // Needs TextLabel set, either in the inspector or by Start finding a LabelText on this
        // object.
        this.TextLabel.DrawTextCenterScreen(text, time);
    }
    
    public virtual void Main() {
    } 
}
