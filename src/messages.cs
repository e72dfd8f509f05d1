using UnityEngine;

public class messages : MonoBehaviour {

	private IRDSCarControllerAI AI;
	// Use this for initialization
	
	void Start () {
		AI = null;
	}
	
	// Update is called once per frame
	void FixedUpdate () {
		// Keeps asking for the current car until one exists, then mirrors its wrong-way state on
		// the label.
		if(AI!=null)
		{
			if(AI.GetWrongWay())
			{
				transform.gameObject.GetComponent<UILabel>().enabled=true;
			}
			else
			{
				transform.gameObject.GetComponent<UILabel>().enabled=false;
			}
		}
		else
		{	
			AI = IRDSStatistics.GetCurrentCar();
		}   
	}
}
