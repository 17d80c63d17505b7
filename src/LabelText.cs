/*
 * Shows one line of text across the middle of the screen with a fade: DrawTextCenterScreen stores
 * the text and an end time, and OnGUI eases alpha toward 1 until then and toward 0 after.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[System.Serializable]
public class LabelText : MonoBehaviour {
    private string textcenter = null;
    
    private float textalpha = 0F;
    
    private float texttime = 0F;
    
     public GUISkin skin = null;

    public LabelText() {
        this.textcenter = string.Empty;
    }

    public virtual void Start() {
    }

    public virtual void Update() {
    }

    public virtual void OnGUI() {
        if(skin)
            GUI.skin = skin;
        // Each call moves alpha 1/100 of the remaining gap, e.g. 0 to 0.01 to 0.0199 while
        // showing; OnGUI can run several times a frame, so fade speed follows GUI events, not
        // seconds.
        if(Time.time >= this.texttime)
            this.textalpha += (0 - this.textalpha) / 100;
        else 
            this.textalpha += (1 - this.textalpha) / 100;
        GUI.color = new Color(1F, 1F, 1F, this.textalpha);
        if(this.skin)
        {
            this.skin.label.alignment = TextAnchor.MiddleCenter;
            this.skin.label.fontSize = 25;
        }
        if(!string.IsNullOrEmpty(this.textcenter))
            GUI.Label(new Rect(0, Screen.height / 2 - 50, Screen.width, 50), this.textcenter);
    }
    
    public virtual void DrawTextCenterScreen(string text, float time) {
        this.textcenter = text;
        this.texttime = Time.time + time;
    }
    
    public virtual void Main() {
    } 
}
