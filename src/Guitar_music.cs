/*
 * Guitar tap handler. It plays the attached AudioSource and the "day_guitar" animation, spawns an
 * effect at the guitar under guitar_parent with unit local scale, and counts the tap through
 * Game_Manager.set_rate.
 */
using UnityEngine;

public class Guitar_music : MonoBehaviour {
    Animator guitar_ani;
    AudioSource audio;
    public GameObject effect;
    public GameObject guitar_parent;
	// Use this for initialization
	void Start () {
        guitar_ani = GetComponent<Animator>();
        audio = GetComponent<AudioSource>();
	}
	public void dayGuitar_tap()
    {
        Game_Manager.Instance.set_rate();
        audio.Play();
        guitar_ani.Play("day_guitar");
        GameObject eff = Instantiate(effect, transform.position, Quaternion.identity);
        eff.transform.SetParent(guitar_parent.transform);
        eff.transform.localScale = new Vector3(1, 1,1);
    }
    public void dayGuitar_Idle()
    {
        guitar_ani.Play("day_idle");
    }
}
