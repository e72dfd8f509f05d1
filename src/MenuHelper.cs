using UnityEngine;

public class MenuHelper : MonoBehaviour
{
    public GameObject Widgets;

	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

    /// <summary>
    /// Hides the assigned Widgets object and everything under it.
    /// </summary>
    public void Disable()
    {
        Widgets.SetActive(false);
    }
}
