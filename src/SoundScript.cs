/*
 * Maps a name to one of eleven AudioSource fields assigned in the Inspector. Other scripts reach
 * it through an AudioMan object with literal names such as "Bag", "Roll", "Sizzle" and "Honk", and
 * button.EffectsVolume sets some of these sources' volumes directly.
 */
using UnityEngine;

/// <summary>
/// Plays named effects. Most restart their clip on every call; Bag, Grease and Honk are left alone
/// while already playing.
/// </summary>
public class SoundScript : MonoBehaviour {

    public AudioSource Bag;
    public AudioSource Bike;
    public AudioSource Car;
    public AudioSource Create;
    public AudioSource Fire;
    public AudioSource Grease;
    public AudioSource Honk;
    public AudioSource LiftOff;
    public AudioSource Roll;
    public AudioSource Ticket;
    public AudioSource Sizzle;

    /// <summary>
    /// sound must match a case name exactly, letter case included.
    /// </summary>
    public void Play(string sound)
    {
        switch (sound) {
            case "Bag":
                // A call while the clip plays is dropped, so quick repeats give one uninterrupted
                // clip.
                if (!Bag.isPlaying) {
                    Bag.Play();
                }
                break;
            case "Bike":
                // Stopping first makes the clip start over from the beginning on each call.
                if (Bike.isPlaying) {
                    Bike.Stop();
                }
                Bike.Play();
                break;
            case "Car":
                if (Car.isPlaying) {
                    Car.Stop();
                }
                Car.Play();
                break;
            case "Create":
                if (Create.isPlaying) {
                    Create.Stop();
                }
                Create.Play();
                break;
            case "Fire":
                if (Fire.isPlaying) {
                    Fire.Stop();
                }
                Fire.Play();
                break;
            case "Grease":
                if (!Grease.isPlaying) {
                    Grease.Play();
                }
                break;
            case "Honk":
                if (!Honk.isPlaying) {
                    Honk.Play();
                }
                break;
            case "LiftOff":
                if (LiftOff.isPlaying) {
                    LiftOff.Stop();
                }
                LiftOff.Play();
                break;
            case "Roll":
                if (Roll.isPlaying) {
                    Roll.Stop();
                }
                Roll.Play();
                break;
            case "Ticket":
                if (Ticket.isPlaying) {
                    Ticket.Stop();
                }
                Ticket.Play();
                break;
            case "Sizzle":
                if (Sizzle.isPlaying) {
                    Sizzle.Stop();
                }
                Sizzle.Play();
                break;
            // An unknown name only logs a message and plays nothing.
            default:
                Debug.Log("Sound Not Found");
                break;
        }
    }
}
