using System;
using UnityEngine;
using Boo.Lang.Runtime;

[System.Serializable]
public class ChangeCameraPositions : MonoBehaviour {
	public Vector3[] positions = null;
	public GameObject[] controls = null;
	private int nextPosition = 0;
	
	//this moves the camera to its next story position, and hands the controls over once they run out
	public virtual void ChangePosition() {
		if(this.nextPosition < this.positions.Length) {
			this.transform.position = this.positions[this.nextPosition];
			this.nextPosition++;
		}
		else
			this.EnableControlsDirect();
	}
	
	//this stops the story fade and shows the menu controls
	public virtual void EnableControlsDirect() {
		((FaderCamera) GetComponent(typeof(FaderCamera))).enabled = false;
		foreach(GameObject control in this.controls)
			control.SetActive(true);
	}
	
	public virtual void Main() {
	} 
}
