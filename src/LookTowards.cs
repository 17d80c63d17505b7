/*
 * Turns this object a little each frame toward Target's position.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[System.Serializable]
public class LookTowards : MonoBehaviour {
    public GameObject Target = null;
    
     public float RotationSpeed = 0F;
    
     public Quaternion _lookRotation = new Quaternion();
    
     public Vector3 _direction = new Vector3();

    public virtual void Update() {
        this._direction = (this.Target.transform.position - this.transform.position).normalized;
        this._lookRotation = Quaternion.LookRotation(this._direction);
        // The Slerp factor is deltaTime times RotationSpeed, clamped to 1: at speed 5 and a 0.02 s
        // frame it covers 10% of the remaining angle, so the turn slows as it closes.
        this.transform.rotation = Quaternion.Slerp(this.transform.rotation, this._lookRotation, Time.deltaTime * this.RotationSpeed);
    }
    
    public virtual void StopLooking() {
        ((LookTowards) this.gameObject.GetComponent(typeof(LookTowards))).enabled = false;
        Debug.Log("Stopped");
    }
    
    public virtual void Main() {
    } 
}
