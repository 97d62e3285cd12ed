using UnityEngine;

/// <summary>
/// Number-screen animator, reached through the static Instace that Awake sets.
/// </summary>
public class Img_Number : MonoBehaviour {
    // Use this for initialization
    public static Img_Number Instace;
    public Animator img_ani;
	void Awake()
    {
        Instace = this;
    } 
	void Start () {
       // img_ani is public but is overwritten here with this object's own Animator.
       img_ani = GetComponent<Animator>();
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    public void Acti_false()
    {
        gameObject.SetActive(false);
    }
}
