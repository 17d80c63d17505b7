using System;
using UnityEngine;
using Boo.Lang.Runtime;

[System.Serializable]
public class GameStartSoundController : MonoBehaviour {
    public GameObject[] Texts = null;
	public GameObject musicPlayer = null;
    /// <summary>
    /// Texts stays as assigned in the inspector until SoundManager refills it with objects tagged
    /// "Enemy".
    /// </summary>
    public virtual void Awake() {
		this.MusicManager();
    }

    public virtual void Start() {
    }

    public virtual void Update() {
		// Run every frame so the Music setting takes effect without reloading.
		this.MusicManager();
    }

    
	//this controls all the texts
    public virtual void SoundManager() {
        // Every "Enemy"-tagged object must carry an AudioSource, or the cast access fails.
        Texts = GameObject.FindGameObjectsWithTag("Enemy");
		if(PlayerPrefs.GetInt("Sound") == 0)
			foreach(GameObject Text in Texts)
				((AudioSource) Text.GetComponent(typeof(AudioSource))).enabled = false;//this mutes the sound
		else
			foreach(GameObject Text in Texts)
				((AudioSource) Text.GetComponent(typeof(AudioSource))).enabled = true;//this enables the sound
    }
    
    public virtual void MusicManager() {
		if(PlayerPrefs.GetInt("Music") == 0){
			musicPlayer.SetActive(false);//this mutes the background song
			// Text sounds are muted with the music; there is no matching call that re-enables
			// them.
			this.SetTextSounds(false,0);
		}else
			musicPlayer.SetActive(true);//this enables the sound
    }
    
	//this mutes the sound of all the text object
	public virtual void SetTextSounds(bool val,int volume)
	{
		foreach(GameObject Text in Texts){
				((AudioSource) Text.GetComponent(typeof(AudioSource))).enabled = val;
				((AudioSource) Text.GetComponent(typeof(AudioSource))).volume = volume;
		}
	}
	
    public virtual void Main() {
    } 
}
