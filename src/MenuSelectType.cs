/*
 * Handles the main menu's buttons. Each public method is a UI callback that either shows or hides
 * one of the assigned panels, or records the race kind in DataDontDestroy.tipocarrera (1 from
 * SingleRace, 2 from ChampionshipRace) and then loads a settings scene. Championship progress is
 * kept in PlayerPrefs under onchampionship, currenttrack, playerpoints and teampoints.
 * ChampionshipRace copies that progress into DataDontDestroy, and ResetChampionship wipes it.
 */
using UnityEngine;

public class menuselecttype : MonoBehaviour {

	public GameObject MenuTutorial;
	public GameObject LoadingChain;
	public GameObject ShowMenuResetChampion;
	public GameObject ExitMenuGame1;
	public GameObject RestartChampionshipOption;
	public GameObject HelpInfo;
	public GameObject StoreInfo;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}


	public void SingleRace(){
        DataDontDestroy.tipocarrera = 1;

		LoadingChain.SetActive(true);
		Application.LoadLevel("singleracesettings");

	}
	public void ChampionshipRace()
	{
        DataDontDestroy.tipocarrera = 2;

		LoadingChain.SetActive(true);		

		// The saved counter and points are copied only when the flag is exactly 1. Otherwise the
		// DataDontDestroy values keep whatever they already held.
		if(PlayerPrefs.GetInt("onchampionship") == 1)
		      {
		
		        DataDontDestroy.Championshipcounter = PlayerPrefs.GetInt("currenttrack");
		        DataDontDestroy.playerpoints = PlayerPrefs.GetInt("playerpoints");
		        DataDontDestroy.teampoints = PlayerPrefs.GetInt("teampoints");
		      }

		Application.LoadLevel("championshipracesettings");

        
		
	}

	public void ResetChampionship()
	{
		// DeleteAll removes every saved key, including selectedteam and the points, not just the
		// championship flag.
		PlayerPrefs.DeleteAll();

		DataDontDestroy.Championshipcounter = 1;
		PlayerPrefs.SetInt("onchampionship" , 0);

		GameObject MyLevelLoadChampionship = GameObject.FindGameObjectWithTag("ChampionLevelLoad");
		DestroyObject(MyLevelLoadChampionship);

		Application.LoadLevel("championshipracesettings");
	}

	public void ExitMenuGame()
	{
		ExitMenuGame1.SetActive(true);
	}

	public void CancelExitMenu()
	{
		ExitMenuGame1.SetActive(false);
	}

	public void ExitGame()
	{
		Application.Quit();
	}

	public void HelpButton()
	{
		HelpInfo.SetActive(true);
	}

	public void StoreButton()
	{
		StoreInfo.SetActive(true);	
	}

	public void PlayTutorial()
	{
		DataDontDestroy.tutorial = true;
		Application.LoadLevel("LoadingScene");
	}

	public void ExitGameInfo()
	{
		HelpInfo.SetActive(false);
	}

	public void ShowMenuResetChampionF()
	{
		ShowMenuResetChampion.SetActive(true);
	}

	public void HideMenuResetChampionF()
	{
		ShowMenuResetChampion.SetActive(false);
	}

	public void CloseTutoMenu()
	{
		MenuTutorial.SetActive(false);
		// Any tipocarrera other than 1, including the unset case, returns to the championship
		// settings scene.
		if(DataDontDestroy.tipocarrera == 1)
		{
			Application.LoadLevel("singleracesettings");
		}
		else
		{
			Application.LoadLevel("championshipracesettings");
		}

	}


}
