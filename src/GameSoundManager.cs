/*
 * Mutes game audio when the stored Sound preference is 0 by disabling AudioSource components: the
 * assigned guns once in Start, and every object tagged Enemy or Medicine on each frame. A missing
 * Sound key reads 0, so it also mutes.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[System.Serializable]
public class GameSoundManager : MonoBehaviour {
    public GameObject[] guns = null;
	private GameObject[] enemies = null;
	private GameObject[] medicines = null;
    
    public virtual void Start() {
        if(PlayerPrefs.GetInt("Sound") == 0)
		{
			foreach(GameObject gun in guns)
				((AudioSource) gun.GetComponent(typeof(AudioSource))).enabled = false;//this mutes the sound
		}
    }

    public virtual void Update() {
		if(PlayerPrefs.GetInt("Sound") == 0)
		{
			// Searched again every frame so enemies and medicines spawned after Start are muted
			// too.
			enemies = GameObject.FindGameObjectsWithTag("Enemy");
			foreach(GameObject enemy in enemies)
				((AudioSource) enemy.GetComponent(typeof(AudioSource))).enabled = false;//this mutes the sound
			
			medicines = GameObject.FindGameObjectsWithTag("Medicine");
			foreach(GameObject medicine in medicines)
				((AudioSource) medicine.GetComponent(typeof(AudioSource))).enabled = false;//this mutes the sound
		}
    }
    
    public virtual void Main() {
    } 
}
