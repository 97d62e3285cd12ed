using UnityEngine;

public class more_game : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    public void click_moregame(string url)
	{
		Application.OpenURL("market://details?id=" + url);
	}
}
