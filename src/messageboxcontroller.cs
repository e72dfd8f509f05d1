using UnityEngine;

public class messageboxcontroller : MonoBehaviour {

	public GameObject mbox;
	public static bool internetconnected = true;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// While the flag is false, this pauses the game and shows the box every frame.
		if(!internetconnected)
		{
			Time.timeScale = 0;
			mbox.SetActive(true);
		}
		else
		{
		
		}
	}
}
