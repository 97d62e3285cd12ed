/*
 * Drives one tap button that plays songs from a clip list. Each Tap advances a counter in
 * PlayerPrefs that shows an interstitial every tenth tap, plays the next clip from a per-id cursor
 * also stored in PlayerPrefs, and stops playback on a second tap while sound is still playing.
 * Update swaps the button sprite while audio plays and resets the tap count and particle effect
 * once it stops.
 */
using UnityEngine;
using UnityEngine.UI;
public class Music_Song : MonoBehaviour {
    [SerializeField]
    private int id;
    private AudioSource audio;
    [SerializeField]
    private AudioClip[] music_song;
    [SerializeField]
    private Sprite tap_on, tap_off;
    private Image img;
    /// <summary>
    /// Taps since playback started; OnEnable and the idle branch of Update put it back to 0.
    /// </summary>
    private int tap;
    public GameObject partical;
    void Awake()
    {
      
    }
    private void OnEnable()
    {
        tap = 0;
    }
    void Start () {
        audio = GetComponent<AudioSource>();
        img = GetComponent<Image>();
    }
	
	// Update is called once per frame
	void Update () {
		if(audio.isPlaying)
        {
            img.sprite = tap_off;
        }
        else
        {
            img.sprite = tap_on;
            tap = 0;
            partical.SetActive(false);
        }
	}
    public void Tap()
    {
        Game_Manager.Instance.set_rate();
        // Shared by every Music_Song instance and kept in PlayerPrefs across sessions: on the
        // tenth tap the ad is shown, the next one requested and the count set back to 0.
        PlayerPrefs.SetInt("index_song", PlayerPrefs.GetInt("index_song") + 1);
        if(PlayerPrefs.GetInt("index_song")>=10)
        {
            Midi_Game.Instance.interAdControl.showAds("tap_song");
            Midi_Game.Instance.interAdControl.loadAds("tap_song");
            PlayerPrefs.SetInt("index_song", 0);
        }
        partical.SetActive(true);
        tap++;
        Debug.Log("tap " + tap);
        switch (id)
        {
            // Each id has its own cursor key; with three clips it plays 0, 1, 2 and then wraps to
            // 0. Ids other than 1 to 4 play nothing but still count toward the ad and the tap.
            case 1:
                audio.PlayOneShot(music_song[PlayerPrefs.GetInt("music1")]);
                PlayerPrefs.SetInt("music1", PlayerPrefs.GetInt("music1") + 1);
                if (PlayerPrefs.GetInt("music1") >= music_song.Length)
                {
                    PlayerPrefs.SetInt("music1", 0);
                }
                
                break;
            case 2:
                Debug.Log("cc4 " + PlayerPrefs.GetInt("music2"));
                audio.PlayOneShot(music_song[PlayerPrefs.GetInt("music2")]);
                PlayerPrefs.SetInt("music2", PlayerPrefs.GetInt("music2") + 1);
                if (PlayerPrefs.GetInt("music2") >= music_song.Length)
                {
                    PlayerPrefs.SetInt("music2", 0);
                }
                break;
            case 3:
                audio.PlayOneShot(music_song[PlayerPrefs.GetInt("music3")]);
                PlayerPrefs.SetInt("music3", PlayerPrefs.GetInt("music3") + 1);
                if (PlayerPrefs.GetInt("music3") >= music_song.Length)
                {
                    PlayerPrefs.SetInt("music3", 0);
                }
                break;
            case 4:
                audio.PlayOneShot(music_song[PlayerPrefs.GetInt("music4")]);
                PlayerPrefs.SetInt("music4", PlayerPrefs.GetInt("music4") + 1);
                if (PlayerPrefs.GetInt("music4") >= music_song.Length)
                {
                    PlayerPrefs.SetInt("music4", 0);
                }
                
                break;
        }
        // A second tap before the sound ends starts the next clip, and then Stop cuts off all
        // playback, so that tap silences the button while still advancing the clip cursor.
        if(tap>=2)
        {
            audio.Stop();
            tap = 0;
            partical.SetActive(false);
        }
    }
}
