/*
 * Toggles the game music from a button and swaps the button's Image sprite to show whether music
 * is on.
 */
using UnityEngine;
using UnityEngine.UI;

public class efektsesleri : MonoBehaviour
{
    public AudioSource OyunMuzik;
    public Sprite simgeAcik;
    public Sprite simgeKapali;
    private bool sesDurumu = true;
    private Image butonSimgesi;

    private void Start()
    {
        butonSimgesi = GetComponent<Image>();
        
    }

    /// <summary>
    /// Chooses by the source's isPlaying state, so each click flips it; Pause keeps the playback
    /// position and the next Play resumes from there.
    /// </summary>
    public void ToggleMusic()
    {
        if (OyunMuzik.isPlaying)
        {
            OyunMuzik.Pause();
            butonSimgesi.sprite = simgeKapali;
        }
        else
        {
            OyunMuzik.Play();
            butonSimgesi.sprite = simgeAcik;
        }
    }
    
}
