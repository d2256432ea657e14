/*
 * Plays a clip chosen by name on this object's AudioSource, and stops it.
 */
using UnityEngine;

public class AudioManager : MonoBehaviour {
	public AudioClip[] clips;
	
	public virtual void  Play (string clipName){
		audio.clip = System.Array.Find(clips, clip => clip.name == clipName);
		audio.Play();
	}
	
	public virtual void  Stop (){
		audio.Stop();
	}
}
