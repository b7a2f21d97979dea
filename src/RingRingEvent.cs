/*
 * Plays the attached AudioSource whenever a player activates this event.
 */
using UnityEngine;

public class RingRingEvent : EventScript
{
    AudioSource audioSource;

    public void Start () {
        audioSource = GetComponent<AudioSource>();   
    }


    override public void activate(PlayerMoveScript player){
        // Relies on Start having already cached the AudioSource.
        audioSource.Play();
    }

}
