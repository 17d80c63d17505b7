/*
 * Handles the map-picker buttons, each told apart by btn_type. Start syncs the music object, marks
 * map 1 available, shows map 1's details with the play button and hides lock overlays for maps
 * whose availability key is 1. A tap on an unlocked map stores it as CurrentMap, highlights it and
 * shows its details; a locked map shows the Coming_Soon image and hides the play button instead.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[System.Serializable]
public class MapSelection : MonoBehaviour {
	public string  btn_type = null;
	public GameObject Map_1 = null;
	public Texture Map_1_img = null;
	public Texture Map_1_img_click = null;
	public Texture Map_1_Details = null;
	public GameObject Map_2 = null;
	public Texture Map_2_img = null;
	public Texture Map_2_img_click = null;
	public Texture Map_2_Details = null;
	public GameObject Map_2_Lock = null;
	public GameObject Map_3 = null;
	public Texture Map_3_img = null;
	public Texture Map_3_img_click = null;
	public Texture Map_3_Details = null;
	public GameObject Map_3_Lock = null;
	public GameObject instructionDetails = null;
	public Texture Coming_Soon = null;
	public GameObject btnPlay = null;
	public GameObject sound;
    private bool isMap_1_Available = true;
    private bool isMap_2_Available = false;
    private bool isMap_3_Available = false;
    
    public virtual void Start() {
    	this.SoundPlay();
		PlayerPrefs.SetInt("Map_1_Available", 1);
    	((GUITexture) instructionDetails.GetComponent(typeof(GUITexture))).texture = this.Map_1_Details;
    	// The play button starts visible because map 1, just marked available, is the default
    	// pick.
    	this.btnPlay.SetActive(true);
		this.CheckLockedLevels();
	}
	
	/// <summary>
	/// Music preference 1 activates the sound object; any other value, including a missing key read
	/// as 0, deactivates it.
	/// </summary>
	public virtual void SoundPlay()
	{
		if(PlayerPrefs.GetInt("Music") == 1)
			sound.SetActive(true);
		else
			sound.SetActive(false);
	}
	
	public virtual void CheckLockedLevels()
	{
		if(PlayerPrefs.GetInt("Map_1_Available") == 1)
		{
		}
		// Locks are only switched off here, so an overlay stays as the scene set it whenever its
		// key is absent or not 1.
		if(PlayerPrefs.GetInt("Map_2_Available") == 1)
		{
			this.Map_2_Lock.SetActive(false);				
		}
		if(PlayerPrefs.GetInt("Map_3_Available") == 1)
		{
			this.Map_3_Lock.SetActive(false);				
		}
	}
	
    public virtual void OnMouseEnter() {
    }
    
    public virtual void OnMouseExit() {
    }

    public virtual void OnMouseDown() {
    }

    /// <summary>
    /// Only release triggers an action; enter, exit and press do nothing for these buttons.
    /// </summary>
    public virtual void OnMouseUp() {
		this.action_perform_on_btns();
    }

    public virtual void action_perform_on_btns()
	{
			if("Map_1" == this.btn_type)
			{
				// CurrentMap is the value LevelSelectionController reads to load the Map_ scene.
				PlayerPrefs.SetInt("CurrentMap", 1);
				this.instructionDetails.SetActive(true);
				this.btnPlay.SetActive(true);
				((GUITexture) instructionDetails.GetComponent(typeof(GUITexture))).texture = this.Map_1_Details;
				
				
				// Every branch resets all three map images so only the tapped one shows its click
				// texture.
				Debug.Log("Map_1");
				((GUITexture) this.Map_1.GetComponent(typeof(GUITexture))).texture = this.Map_1_img_click;
				((GUITexture) this.Map_2.GetComponent(typeof(GUITexture))).texture = this.Map_2_img;
				((GUITexture) this.Map_3.GetComponent(typeof(GUITexture))).texture = this.Map_3_img;
			}
			// This else belongs to the Map_2 availability check, so it runs only for a locked Map_2.
			if("Map_2" == this.btn_type)
			if(PlayerPrefs.GetInt("Map_2_Available") == 1)
			{
				PlayerPrefs.SetInt("CurrentMap", 2);
				this.instructionDetails.SetActive(true);
				this.btnPlay.SetActive(true);
				((GUITexture) instructionDetails.GetComponent(typeof(GUITexture))).texture = this.Map_2_Details;
					
				Debug.Log("Map_2");
				((GUITexture) this.Map_1.GetComponent(typeof(GUITexture))).texture = this.Map_1_img;
				((GUITexture) this.Map_2.GetComponent(typeof(GUITexture))).texture = this.Map_2_img_click;
				((GUITexture) this.Map_3.GetComponent(typeof(GUITexture))).texture = this.Map_3_img;
			}
			else
			{
				// CurrentMap is left unchanged here, so the last available pick stays stored while
				// play is hidden.
				this.instructionDetails.SetActive(true);
				this.btnPlay.SetActive(false);
				((GUITexture) this.instructionDetails.GetComponent(typeof(GUITexture))).texture = this.Coming_Soon;
					
				Debug.Log("Map_2_Locked");
				((GUITexture) this.Map_1.GetComponent(typeof(GUITexture))).texture = this.Map_1_img;
				((GUITexture) this.Map_2.GetComponent(typeof(GUITexture))).texture = this.Map_2_img;
				((GUITexture) this.Map_3.GetComponent(typeof(GUITexture))).texture = this.Map_3_img;
			}
			// Likewise, this else runs only for a locked Map_3.
			if("Map_3" == this.btn_type)
			if(PlayerPrefs.GetInt("Map_3_Available") == 1)
			{
				// Same pattern as Map_2: an unlocked Map_3 becomes CurrentMap 3 and shows its
				// details and the play button.
				PlayerPrefs.SetInt("CurrentMap", 3);
				this.instructionDetails.SetActive(true);
				this.btnPlay.SetActive(true);
				((GUITexture) instructionDetails.GetComponent(typeof(GUITexture))).texture = this.Map_3_Details;
					
				Debug.Log("Map_3");
				((GUITexture) this.Map_1.GetComponent(typeof(GUITexture))).texture = this.Map_1_img;
				((GUITexture) this.Map_2.GetComponent(typeof(GUITexture))).texture = this.Map_2_img;
				((GUITexture) this.Map_3.GetComponent(typeof(GUITexture))).texture = this.Map_3_img_click;
			}
			else
			{
				this.instructionDetails.SetActive(true);
				this.btnPlay.SetActive(false);
				((GUITexture) this.instructionDetails.GetComponent(typeof(GUITexture))).texture = this.Coming_Soon;
					
				Debug.Log("Map_3_Locked");
				((GUITexture) this.Map_1.GetComponent(typeof(GUITexture))).texture = this.Map_1_img;
				((GUITexture) this.Map_2.GetComponent(typeof(GUITexture))).texture = this.Map_2_img;
				((GUITexture) this.Map_3.GetComponent(typeof(GUITexture))).texture = this.Map_3_img;
			}
	}
	
    public virtual void Main() {
    } 
}
