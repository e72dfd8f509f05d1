/*
 * Acts as a timed bridge scene. It waits until more than 2.1 seconds of scaled time pass, removes
 * the menu audio object, and then chooses the next scene from DataDontDestroy. With the tutorial
 * flag set, it deactivates the level-load object tagged for the race kind and loads "tutorial".
 * Otherwise it reactivates LeveltoKeep and loads a track scene. A tipocarrera other than 1 or 2
 * loads nothing.
 */
using UnityEngine;

public class loadingscene : MonoBehaviour {

	private GameObject TutorialLevelLoad;
	private GameObject SingleLevelLoad;
	private GameObject ChampionLevelLoad;

	private float time;
	void Start()
	{
		time = 0;
		Time.timeScale = 1;
	}
	void Update () {
		time += Time.deltaTime;
		if(time > 2.1f)
		{
			GameObject MenuAudio = GameObject.FindGameObjectWithTag("MenuAudio");

			if(MenuAudio)
			{
				DestroyObject(MenuAudio);
			}

			if(DataDontDestroy.tipocarrera == 1)
			{
				if(!DataDontDestroy.tutorial)
				{
					GameObject myLevelLoad = DataDontDestroy.LeveltoKeep;
					if(myLevelLoad)
					{
						myLevelLoad.SetActive(true);
					}
					// The scene name is built from the number: tracktoload 3 loads "track3".
					Application.LoadLevel("track" + DataDontDestroy.tracktoload);
				}
				else
				{
					GameObject SingleLevelLoad = GameObject.FindGameObjectWithTag("SingleLevelLoad");
					if(SingleLevelLoad)
					{
						SingleLevelLoad.SetActive(false);
					}
					Application.LoadLevel("tutorial");	

				}
			}

			if(DataDontDestroy.tipocarrera == 2)
			{
				if(!DataDontDestroy.tutorial)
				{
					GameObject myLevelLoad = DataDontDestroy.LeveltoKeep;
					if(myLevelLoad)
					{
						myLevelLoad.SetActive(true);
					}
					Application.LoadLevel("track" + DataDontDestroy.tracktoload);
				}
				else
				{
					GameObject ChampionLevelLoad = GameObject.FindGameObjectWithTag("ChampionLevelLoad");
					if(ChampionLevelLoad)
					{
						ChampionLevelLoad.SetActive(false);
					}
					Application.LoadLevel("tutorial");	
					
				}
			}
		}
	}
}
