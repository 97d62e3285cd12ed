/*
 * Harp tap handler. Hand plays the AudioSource and the "harprung" animation, spawns an effect
 * under harp_parent with unit local scale, and counts the tap via Game_Manager.set_rate; Hand_Idle
 * returns to "harp_idle".
 */
using UnityEngine;

public class harp : MonoBehaviour {
    Animator harp_ani;
    AudioSource audio;
    public GameObject effect;
    public GameObject harp_parent;
	// Use this for initialization
	void Start () {
        harp_ani = GetComponent<Animator>();
        audio = GetComponent<AudioSource>();
	}
    public void Hand()
    {
        Game_Manager.Instance.set_rate();
        audio.Play();
        harp_ani.Play("harprung");
        GameObject eff = Instantiate(effect, transform.position, Quaternion.identity);
        eff.transform.SetParent(harp_parent.transform);
        eff.transform.localScale = new Vector3(1, 1, 1);
    }
    public void Hand_Idle()
    {
        harp_ani.Play("harp_idle");
    }
}
