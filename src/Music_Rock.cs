/*
 * Rock tap handler. It plays its AudioSource and the "music_rock" animation, spawns an effect at
 * this object under harp_parent with unit local scale, and counts the tap via
 * Game_Manager.set_rate; Rock_Idle returns to "rock_idle".
 */
using UnityEngine;

public class Music_Rock : MonoBehaviour {
    Animator rock_ani;
    AudioSource audio;
    public GameObject effect;
    public GameObject harp_parent;
	// Use this for initialization
	void Start () {
        rock_ani = GetComponent<Animator>();
        audio = GetComponent<AudioSource>();
	}
    public void Rock_tap()
    {
        Game_Manager.Instance.set_rate();
        audio.Play();
        rock_ani.Play("music_rock");
        GameObject eff = Instantiate(effect, transform.position, Quaternion.identity);
        eff.transform.SetParent(harp_parent.transform);
        eff.transform.localScale = new Vector3(1, 1,1);
    }
    public void Rock_Idle()
    {
        rock_ani.Play("rock_idle");
    }
}
