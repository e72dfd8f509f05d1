/*
 * Runs the championship scene where the player picks a team and a car. Start activates the
 * level-load object, stores it in DataDontDestroy.LeveltoKeep, finds the IRDSLevelLoadVariables
 * and calls MyRaceModeWindowChampionship. That method either resumes a saved championship with its
 * saved team or shows the team menu. Picking a team fills tempCars, which the arrow buttons step
 * through to show one braked preview car under this transform. Update highlights the chosen team
 * or car button according to menuToMark. AskForTutorial turns carSelected into a car name, applies
 * the championship data to the level settings, and then shows the tutorial menu or loads
 * LoadingScene.
 */
using UnityEngine;

public class MyChooseCarChampionshipRace : MonoBehaviour
{
	
	GameObject Gtemp;
	/// <summary>
	/// Btemp holds the UIButton last set to Pressed by MarkCar or MarkTeam. The selection handlers
	/// put it back to Normal so that the next frame's highlight lands only on the new choice.
	/// </summary>
	UIButton Btemp;

    public GameObject MenuTutorial;
    public GameObject resetmenubutton;
    public GameObject devolverse;
    public GameObject MyLevelLoad;
	/// <summary>
	/// Local height above this transform at which the preview car is placed. carSelection uses it
	/// both when instantiating and when repositioning.
	/// </summary>
	public float instantiateHeight = 0.1f;

	public GameObject ScrollCar;
	public GameObject TeamMenu;
	public GameObject ChampionshipSettings;
	public GameObject TeamScroll1;
	public GameObject TeamScroll2;
	public GameObject TeamScroll3; 
	public GameObject TeamScroll4;

	/// <summary>
	/// Ranges from 0 to 10. AskForTutorial maps it to a car name, and MarkCar maps it to the tag
	/// "Car" plus the number. Each team window overwrites it with that team's default: 1, 2, 0 and
	/// 5 for teams 0 to 3.
	/// </summary>
	private int carSelected = 1;
	// The preview's place in tempCars, which the arrows step through.
	private int previewIndex;
	public GUISkin myGuiSkin;


	/// <summary>
	/// AskForTutorial always sets this to 0, so only the first championShipData entry is used.
	/// </summary>
	int championshipIndex;
	private bool carChosen;
	private IRDSCarControllInput currentCarInputs;

    private ChampionShipSystem champSystem;
    /// <summary>
    /// Car prefabs for the preview. Each rebuild replaces the whole array.
    /// </summary>
    private Object[] tempCars;
	GameObject tempObj;
	private IRDSLevelLoadVariables loadedSettings;
	private int typeOfRaceSelected;
	private int menuSelection;
	/// <summary>
	/// Index from 0 to 3 into champSystem.championshipTeams. It is saved as "selectedteam" so that
	/// a resumed championship reopens the same team.
	/// </summary>
	private int teamSelectedByPlayer;

	
	void Awake()
	{
		// The preview car's rigidbody only moves while time runs. Setting the scale to normal here
		// undoes any pause carried over from another scene.
		Time.timeScale = 1;
		
	}
	
	void Start()
	{
        MyLevelLoad.SetActive(true);
        // loadingscene reads LeveltoKeep and reactivates this object before it loads a track.
        DataDontDestroy.LeveltoKeep = MyLevelLoad;

		// The scene must contain an IRDSLevelLoadVariables. If none is found the cast gives null,
		// and the next line throws.
		loadedSettings = FindObjectOfType(typeof(IRDSLevelLoadVariables)) as IRDSLevelLoadVariables;
		loadedSettings.playerName = "Player";
		MyRaceModeWindowChampionship();
	}
	
	/// <summary>
	/// Builds tempCars by appending, in order: everything under Resources "Cars", each folder in
	/// carsFolders, each preloadedCarsPath folder enabled for players, and finally each object in
	/// CarsForRace. When a ChampionShipSystem is present, the level settings are first reset from
	/// its stored defaults. The arrays are cloned, so later edits to loadedSettings do not change
	/// champSystem's originals.
	/// </summary>
	private void UpdateCarListSingleRace()
	{
        Resources.UnloadUnusedAssets();
		if(champSystem != null)
		{//if champsystem instantiated, then restore the original values from the championship system. See Load settings too:
		  loadedSettings.preloadedCarsPath =  new System.Collections.Generic.List<IRDSLevelLoadVariables.IRDSCarsPaths>(champSystem.defaultCarsPath);//restore from champ system class
		
		  loadedSettings.carsFolders = champSystem.originalCarFolders.Clone() as string[];//restore from champ system class
		  loadedSettings.CarsForRace = champSystem.originalCars.Clone() as GameObject[];//restore from champ system class
		}

        tempCars = Resources.LoadAll("Cars", typeof(GameObject));

		if(loadedSettings.carsFolders.Length != 0)
		{
			foreach(string folderName in loadedSettings.carsFolders)
			{
				Object[] thisFolderCars = Resources.LoadAll(folderName, typeof(GameObject));

                int arrayLength = tempCars.Length;
                // This is an append: for example, with 3 cars already held and a folder of 2, the
                // array grows to 5 and the new cars fill slots 3 and 4.
                System.Array.Resize(ref tempCars, tempCars.Length + thisFolderCars.Length);
                System.Array.Copy(thisFolderCars, 0, tempCars, arrayLength, thisFolderCars.Length);
			}
		}
		for(int count = 0; count < loadedSettings.preloadedCarsPath.Count; count++)
		{
			if (loadedSettings.preloadedCarsPath[count].enabledForPlayers)
			{
				Object[] thisFolderCars = Resources.LoadAll(loadedSettings.preloadedCarsPath[count].folderName, typeof(GameObject));
                int arrayLength = tempCars.Length;
                System.Array.Resize(ref tempCars, tempCars.Length + thisFolderCars.Length);
                System.Array.Copy(thisFolderCars, 0, tempCars, arrayLength, thisFolderCars.Length);
			}

		}

		foreach(GameObject cartoadd in loadedSettings.CarsForRace)
		{
            System.Array.Resize(ref tempCars, tempCars.Length + 1);
            tempCars[tempCars.Length - 1] = cartoadd;
		}



	}
	
	/// <summary>
	/// Rebuilds tempCars from scratch for teamSelectedByPlayer. It first copies the team's
	/// carsArray. It then loads every path of each teamCars entry enabled for players, with
	/// backslashes turned into forward slashes for Resources.Load. A path that does not resolve
	/// loads as null and is still appended.
	/// </summary>
	private void UpdateCarListForSelectedTeam()
	{

        tempCars = new Object[0];

        // The old array was dropped on the line above, so prefabs that are no longer referenced
        // can be freed here.
        Resources.UnloadUnusedAssets();
        if (champSystem.championshipTeams[teamSelectedByPlayer].teamCars.carsArray.Length != 0)
		{
            int arrayLength = tempCars.Length;
            System.Array.Resize(ref tempCars, tempCars.Length + champSystem.championshipTeams[teamSelectedByPlayer].teamCars.carsArray.Length);
            System.Array.Copy(champSystem.championshipTeams[teamSelectedByPlayer].teamCars.carsArray, 0, tempCars, arrayLength, champSystem.championshipTeams[teamSelectedByPlayer].teamCars.carsArray.Length);

		}

		foreach(IRDSLevelLoadVariables.IRDSCarsPaths myTeamCars in champSystem.championshipTeams[teamSelectedByPlayer].teamCars.teamCars)
		{
			if(myTeamCars.enabledForPlayers)
			{
				foreach(string path in myTeamCars.preloadedCarsPath)
				{
                    Object myTempCarsForTeam = Resources.Load(path.Replace("\\", "/"), typeof(GameObject));
                    System.Array.Resize(ref tempCars, tempCars.Length + 1);
                    tempCars[tempCars.Length - 1] = myTempCarsForTeam;
				}

			}

		}
	}

	private void LateUpdate()
	{
        // Runs after Update each frame, so the preview car shows its brake lights on top of the
        // braking applied in Update.
        if (currentCarInputs != null)
        {
            currentCarInputs.GetCarVisuals().brakeLight(1f);
        }
	}

	void Update()
	{
        // On a new championship, menuToMark 1 highlights the team button and 2 the car button; 3
        // highlights nothing. A resumed championship always highlights the car.
        if (PlayerPrefs.GetInt("onchampionship") == 0)
        {
            if (menuToMark == 1)
            {
                MarkTeam();
            }
            else if (menuToMark == 2)
            {
                MarkCar();
            }
        }
        else if (PlayerPrefs.GetInt("onchampionship") == 1)
        {
            MarkCar();
        }

		// Keeps the preview car still and in first gear every frame. Together with the frozen X
		// and Z position, this holds it in place on the stand.
		if(currentCarInputs != null)
		{
			currentCarInputs.setBrakeInput(1f);
			currentCarInputs.GetDrivetrain().changeGearToTarget(1, 0);
			currentCarInputs.GetDrivetrain().SetGear(1);
			currentCarInputs.GetDrivetrain().gearWanted = 1;
		}		
	}
	
	/// <summary>
	/// Shows tempCars[i] as the only preview. The previous instance is destroyed immediately, so
	/// two cars never overlap within a frame. The new car is parented to this transform at
	/// instantiateHeight. Its AI's az child object is destroyed, and AI and waypoint navigation are
	/// disabled so it cannot drive. currentCarInputs is kept for Update and LateUpdate.
	/// </summary>
	private void carSelection(int i , Quaternion localRotation)
	{
		if(tempObj != null)
		{
			DestroyImmediate(tempObj);
		}

        tempObj = InstantiateObject.instantiateCar(tempObj, this.transform, tempCars[i], localRotation, Vector3.zero, new Vector3(0, instantiateHeight, 0), RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionZ, 10);
		
		Destroy(tempObj.GetComponent<IRDSCarControllerAI>().az.gameObject);
        tempObj.GetComponent<IRDSCarControllerAI>().enabled = false;
        tempObj.GetComponent<IRDSNavigateTWaypoints>().enabled = false;



		tempObj.transform.parent = this.transform;
        tempObj.transform.localPosition = new Vector3(0,instantiateHeight,0);
        



		tempObj.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionZ;
		
	
		// Multiplying the inertia tensor by 10 makes the body ten times harder to rotate for the
		// same torque, which damps rocking on the stand.
		tempObj.GetComponent<Rigidbody>().inertiaTensor *= 10f;

		currentCarInputs = tempObj.GetComponent<IRDSCarControllInput>();



	}
	
	void OnGUI()
	{
		GUI.skin = myGuiSkin;
		switch (menuSelection)
		{
		case 0:
			break;
		case 1:
			if (!carChosen)
			{
				
			}
			break;
		case 2:
			switch (typeOfRaceSelected)
			{
			case 1:
				break;
			case 2:
				break;
			}
			break;
			
		case 3:
			break;
		}
	}
	
	void LoadLevel()
	{
		// Loads the scene named by trackToRace directly, bypassing LoadingScene.
		Application.LoadLevel(loadedSettings.trackToRace);
	}

	public void MyRaceModeWindowChampionship()
	{
        // Sets up the championship state. When the saved flag is 1, it restores the saved team and
        // rebuilds that team's car list. Otherwise it shows the team menu and waits for a team
        // button.
        typeOfRaceSelected = 2;
        menuSelection = 3;
        carSelected = 1;
        champSystem = FindObjectOfType(typeof(ChampionShipSystem)) as ChampionShipSystem;
		champSystem.playerSelectedTeam = teamSelectedByPlayer;

		if(ContinuarChampionship())
		{
			TeamMenu.SetActive(false);
			ScrollCar.SetActive(true);
			// A missing "selectedteam" key reads as 0, so the first team is used.
			teamSelectedByPlayer = PlayerPrefs.GetInt("selectedteam");
			Debug.Log("SelectedTeamByPlayer:" + teamSelectedByPlayer);
			UpdateCarListForSelectedTeam();

			// Re-runs the matching team window. That rebuilds the list again and resets
			// carSelected to the team's default, so a resumed championship starts on the default
			// car.
			MyContinueTeam();
		}
		else
		{
			TeamMenu.SetActive(true);

		}
	}

   

	private bool ContinuarChampionship()
	{
		// A missing key reads as 0, so only an explicitly saved 1 counts as an ongoing
		// championship.
		if(PlayerPrefs.GetInt("onchampionship") == 1)
		{
			return true;
		}
		return false;

	}

	/// <summary>
	/// Finalises the player's choice. It fixes the AI count at 6, hides the settings, reset and
	/// devolverse objects, and names the selected car. Any carSelected outside 0 to 10 leaves the
	/// previous selectedCar unchanged. The current counter is then written into championShipData[0]
	/// before ApplyChampionShipToLevelLoad copies that entry into the level settings.
	/// </summary>
	public void AskForTutorial()
	{

        
		Debug.Log("car selected: " + carSelected);
		championshipIndex = 0;
		loadedSettings.playerName = "Player";
		loadedSettings.numberOfAiCars = 6;
		ChampionshipSettings.SetActive(false);
        resetmenubutton.SetActive(false);
        devolverse.SetActive(false);
		DataDontDestroy.tracktoload = DataDontDestroy.Championshipcounter;

		switch(carSelected)
		{
		case 0:
			loadedSettings.selectedCar = "01Chevy";
			break;
		case 1:
			loadedSettings.selectedCar = "02Ford";
			break;
		case 2:
			loadedSettings.selectedCar = "03Evoque";

			break;
		case 3:
			loadedSettings.selectedCar = "04RangeRover";

			break;
		case 4:
			loadedSettings.selectedCar = "05RedPickup";
			break;
		case 5:
			loadedSettings.selectedCar = "06Buick";
			break;
		
		case 6:
			loadedSettings.selectedCar = "07BMWX3";
			break;
		case 7:
			loadedSettings.selectedCar = "08Mitsubishi";
			
			break;
		case 8:
			loadedSettings.selectedCar = "09Mercedez";
			
			break;
		case 9:
			loadedSettings.selectedCar = "10Hummer";
			
			break;
		case 10:
			loadedSettings.selectedCar = "11Tundra";
			break;
		}



		Debug.Log("selectedcar:" + loadedSettings.selectedCar);

		champSystem.championShipData[championshipIndex].currentTrack = DataDontDestroy.Championshipcounter;
		champSystem.ApplyChampionShipToLevelLoad(loadedSettings, champSystem.championShipData[championshipIndex]);
        Debug.Log("CC" + DataDontDestroy.Championshipcounter);
        if (DataDontDestroy.Championshipcounter <= 8)
        {
            DataDontDestroy.tracktoload = DataDontDestroy.Championshipcounter;

        }
        // With the tutorial flag set, only MenuTutorial is shown and no scene is loaded here.
        // Otherwise the race starts through LoadingScene.
        if (DataDontDestroy.tutorial)
        {
            MenuTutorial.SetActive(true);
        }
        else
        {
            MyChampionshipSelectionWindow();
        }




	
	
	}

	/// <summary>
	/// menuToMark 3 stops the highlighting in Update on a new championship. Objects tagged PointsLabel
	/// and NextTrackLabel, each with a UILabel, must be active.
	/// </summary>
	public void MyContinueChampionship()
	{
        carChosen = true;
        menuSelection = 2;
		menuToMark = 3;
		ScrollCar.SetActive(false);
		ChampionshipSettings.SetActive(true);
		UILabel lbl1 = GameObject.FindGameObjectWithTag("PointsLabel").GetComponent<UILabel>();
		lbl1.text = DataDontDestroy.playerpoints.ToString();

		UILabel lbl2 = GameObject.FindGameObjectWithTag("NextTrackLabel").GetComponent<UILabel>();
		lbl2.text = DataDontDestroy.Championshipcounter.ToString();
		
	}

	public void MyChampionshipSelectionWindow() 
	{
                // Only counters up to 8 load a race. For example, a counter of 9 leaves the scene
                // unchanged and the tutorial flag untouched.
                if (DataDontDestroy.Championshipcounter <= 8)
                {
                    DataDontDestroy.tracktoload = DataDontDestroy.Championshipcounter;
                    DataDontDestroy.tutorial = false;
                    Application.LoadLevel("LoadingScene");
                }
	}

	/// <summary>
	/// The four team windows differ only in team index, default car and scroll panel. Each one
	/// saves the team to PlayerPrefs, rebuilds the car list, and marks the team as the player's in
	/// champSystem. It also sets menuToMark to 2 so that Update switches from highlighting team
	/// buttons to car buttons.
	/// </summary>
	public void MyTeamSelectionWindow1() 
	{
		carSelected = 1;
		teamSelectedByPlayer = 0;
		PlayerPrefs.SetInt("selectedteam" , 0);
		UpdateCarListForSelectedTeam();
		ScrollCar.SetActive(true);
        TeamScroll1.SetActive(true);
		menuToMark = 2;
        menuSelection = 1;
        champSystem.championshipTeams[teamSelectedByPlayer].isPlayerAssignedToTeam = true;
        champSystem.playerSelectedTeam = teamSelectedByPlayer;
		ScrollCar.SetActive(true);
		TeamMenu.SetActive(false);
    }

	public void MyTeamSelectionWindow2() 
	{
		carSelected = 2;
		teamSelectedByPlayer = 1;
		PlayerPrefs.SetInt("selectedteam" , 1);
		UpdateCarListForSelectedTeam();
		ScrollCar.SetActive(true);
        TeamScroll2.SetActive(true);
		menuToMark = 2;
        menuSelection = 1;
        champSystem.championshipTeams[teamSelectedByPlayer].isPlayerAssignedToTeam = true;
        champSystem.playerSelectedTeam = teamSelectedByPlayer;
		ScrollCar.SetActive(true);
		TeamMenu.SetActive(false);
    }

	public void MyTeamSelectionWindow3() 
	{
		carSelected = 0;
		teamSelectedByPlayer = 2;
		PlayerPrefs.SetInt("selectedteam" , 2);
		UpdateCarListForSelectedTeam();
		ScrollCar.SetActive(true);
        TeamScroll3.SetActive(true);
		menuToMark = 2;
        menuSelection = 1;
        champSystem.championshipTeams[teamSelectedByPlayer].isPlayerAssignedToTeam = true;
        champSystem.playerSelectedTeam = teamSelectedByPlayer;
		ScrollCar.SetActive(true);
		TeamMenu.SetActive(false);
	}

	public void MyTeamSelectionWindow4() 
	{
		carSelected = 5;
		teamSelectedByPlayer = 3;
		PlayerPrefs.SetInt("selectedteam" , 3);
		UpdateCarListForSelectedTeam();
		ScrollCar.SetActive(true);
		TeamScroll4.SetActive(true);
		menuToMark = 2;
		menuSelection = 1;
		champSystem.championshipTeams[teamSelectedByPlayer].isPlayerAssignedToTeam = true;
		champSystem.playerSelectedTeam = teamSelectedByPlayer;
		ScrollCar.SetActive(true);
		TeamMenu.SetActive(false);
	}


	
	
	/// <summary>
	/// Btemp must already be set, normally by a MarkTeam run from Update, before this handler is
	/// used.
	/// </summary>
	public void MyTeamSelected1()
	{
        teamSelectedByPlayer = 0;
		Btemp.SetState(UIButtonColor.State.Normal , true);

	}
	
	public void MyTeamSelected2()
	{
        teamSelectedByPlayer = 1; 
		Btemp.SetState(UIButtonColor.State.Normal , true);

	}
	
	public void MyTeamSelected3()
	{
        teamSelectedByPlayer = 2;
		Btemp.SetState(UIButtonColor.State.Normal , true);

	}

	public void MyTeamSelected4()
	{
		teamSelectedByPlayer = 3;
		Btemp.SetState(UIButtonColor.State.Normal , true);
		
	}

	/// <summary>
	/// Each car handler records its index and releases the last highlighted button. The next
	/// MarkCar call then presses the button for the new car.
	/// </summary>
	public void MyCarSelected0()
	{
        carSelected = 0;
		if(Btemp!=null)
		{
			Btemp.SetState(UIButtonColor.State.Normal , true);
		}
	}

    public void MyCarSelected1()
    {
        carSelected = 1;
		if(Btemp!=null)
		{
			Btemp.SetState(UIButtonColor.State.Normal , true);
		}
	}

    public void MyCarSelected2()
    {
        carSelected = 2;
		if(Btemp!=null)
		{
			Btemp.SetState(UIButtonColor.State.Normal , true);
		}
	}

    public void MyCarSelected3()
    {
        carSelected = 3;
		if(Btemp!=null)
		{
			Btemp.SetState(UIButtonColor.State.Normal , true);
		}
	}

    public void MyCarSelected4()
    {
        carSelected = 4;
		if(Btemp!=null)
		{
			Btemp.SetState(UIButtonColor.State.Normal , true);
		}
	}

    public void MyCarSelected5()
    {
	    carSelected = 5;
		if(Btemp!=null)
		{
			Btemp.SetState(UIButtonColor.State.Normal , true);
		}
	}

	public void MyCarSelected6()
	{
		carSelected = 6;
		if(Btemp!=null)
		{
			Btemp.SetState(UIButtonColor.State.Normal , true);
		}
	}

	public void MyCarSelected7()
	{
		carSelected = 7;
		if(Btemp!=null)
		{
			Btemp.SetState(UIButtonColor.State.Normal , true);
		}
	}

	public void MyCarSelected8()
	{
		carSelected = 8;
		if(Btemp!=null)
		{
			Btemp.SetState(UIButtonColor.State.Normal , true);
		}
	}

	public void MyCarSelected9()
	{
		carSelected = 9;
		if(Btemp!=null)
		{
			Btemp.SetState(UIButtonColor.State.Normal , true);
		}
	}

	public void MyCarSelected10()
	{
		carSelected = 10;
		if(Btemp!=null)
		{
			Btemp.SetState(UIButtonColor.State.Normal , true);
		}
	}
    /// <summary>
    /// Steps back through tempCars and wraps: with 4 cars, pressing left at 0 moves to 3.
    /// </summary>
    public void ButtonLeft()
    {
        if (previewIndex > 0)
        {
            previewIndex--;
        }
        else
        {
            previewIndex = tempCars.Length - 1;
        }
        carSelection(previewIndex, this.transform.localRotation);
    }

    public void ButtonRight()
    {
        // Steps forward and wraps: with 4 cars, pressing right at 3 moves to 0. The preview takes
        // this transform's local rotation.
        if (previewIndex < tempCars.Length - 1)
        {
            previewIndex++;
        }
        else
        {
            previewIndex = 0;
        }
        carSelection(previewIndex, this.transform.localRotation);
    }

    public void CambiarDamageYes()
    {
        // disableDamage and DataDontDestroy.danno are always set as a pair. Yes enables damage and
        // stores 1; No disables it and stores 0.
        loadedSettings.disableDamage = false;
        DataDontDestroy.danno = 1;
    }

    public void CambiarDamageNo()
    {
        loadedSettings.disableDamage = true;
        DataDontDestroy.danno = 0;

    }

    /// <summary>
    /// Starts at 1, so a new championship first highlights team buttons. The team windows change it
    /// to 2, and MyContinueChampionship changes it to 3.
    /// </summary>
    private int menuToMark = 1;
    /// <summary>
    /// Finds the object tagged "Car" plus carSelected, keeps its UIButton in Btemp and presses it.
    /// If no object has that tag, Btemp keeps its previous button.
    /// </summary>
    void MarkCar()
    {
        switch (carSelected)
        {
            case 0:
                Gtemp = GameObject.FindGameObjectWithTag("Car0");
                if (Gtemp != null)
                {
                    Btemp = Gtemp.GetComponent <UIButton>();
		            Btemp.SetState(UIButtonColor.State.Pressed , true);
                }
                break;

            case 1:
                Gtemp = GameObject.FindGameObjectWithTag("Car1");
                if (Gtemp != null)
                {
                    Btemp = Gtemp.GetComponent<UIButton>();
                    Btemp.SetState(UIButtonColor.State.Pressed, true);
                }
                break;
            

            case 2:
                Gtemp = GameObject.FindGameObjectWithTag("Car2");
                if (Gtemp != null)
                {
                    Btemp = Gtemp.GetComponent<UIButton>();
                    Btemp.SetState(UIButtonColor.State.Pressed, true);
                }
                break;

           

            case 3:
                Gtemp = GameObject.FindGameObjectWithTag("Car3");
                if (Gtemp != null)
                {
                    Btemp = Gtemp.GetComponent<UIButton>();
                    Btemp.SetState(UIButtonColor.State.Pressed, true);
                }
                break;
            


            case 4:
                Gtemp = GameObject.FindGameObjectWithTag("Car4");
                if (Gtemp != null)
                {
                    Btemp = Gtemp.GetComponent<UIButton>();
                    Btemp.SetState(UIButtonColor.State.Pressed, true);
                }
                break;
            
            case 5:
                Gtemp = GameObject.FindGameObjectWithTag("Car5");
                if (Gtemp != null)
                {
                    Btemp = Gtemp.GetComponent<UIButton>();
                    Btemp.SetState(UIButtonColor.State.Pressed, true);
                }
                break;

            case 6:
				Gtemp = GameObject.FindGameObjectWithTag("Car6");
				if (Gtemp != null)
				{
					Btemp = Gtemp.GetComponent<UIButton>();
					Btemp.SetState(UIButtonColor.State.Pressed, true);
				}
                break;
            case 7:
				Gtemp = GameObject.FindGameObjectWithTag("Car7");
				if (Gtemp != null)
				{
					Btemp = Gtemp.GetComponent<UIButton>();
					Btemp.SetState(UIButtonColor.State.Pressed, true);
				}
                break;
            case 8:
				Gtemp = GameObject.FindGameObjectWithTag("Car8");
				if (Gtemp != null)
				{
					Btemp = Gtemp.GetComponent<UIButton>();
					Btemp.SetState(UIButtonColor.State.Pressed, true);
				}
                break;

            case 9:
				Gtemp = GameObject.FindGameObjectWithTag("Car9");
				if (Gtemp != null)
				{
					Btemp = Gtemp.GetComponent<UIButton>();
					Btemp.SetState(UIButtonColor.State.Pressed, true);
				}
                break;

            case 10:
				Gtemp = GameObject.FindGameObjectWithTag("Car10");
				if (Gtemp != null)
				{
					Btemp = Gtemp.GetComponent<UIButton>();
					Btemp.SetState(UIButtonColor.State.Pressed, true);
				}
                break;
        }
    }

    /// <summary>
    /// Team index n maps to tag "Team" plus n+1, so index 0 maps to Team1. There is no null check
    /// on the found object, so the tagged team button must exist while team highlighting runs.
    /// </summary>
    void MarkTeam()
    {
        switch (teamSelectedByPlayer)
        {
            case 0:
                Btemp = GameObject.FindGameObjectWithTag("Team1").GetComponent<UIButton>();
                if (Btemp != null)
                {
                    Btemp.SetState(UIButtonColor.State.Pressed, true);
                }
                break;
            case 1:
               Btemp = GameObject.FindGameObjectWithTag("Team2").GetComponent<UIButton>();
               if (Btemp != null)
               {
                   Btemp.SetState(UIButtonColor.State.Pressed, true);
               }
                break;
            case 2:
                Btemp = GameObject.FindGameObjectWithTag("Team3").GetComponent<UIButton>();
                if (Btemp != null)
                {
                    Btemp.SetState(UIButtonColor.State.Pressed, true);
                }
               break;

			case 3:
				Btemp = GameObject.FindGameObjectWithTag("Team4").GetComponent<UIButton>();
				if (Btemp != null)
				{
					Btemp.SetState(UIButtonColor.State.Pressed, true);
				}
				break;
        }
    }

    public void MyContinueTeam()
    {
        // Values outside 0 to 3 open no team window.
        switch (teamSelectedByPlayer)
        {
            case 0:
                MyTeamSelectionWindow1();
                break;
            case 1:
                MyTeamSelectionWindow2();
                break;
            case 2:
                MyTeamSelectionWindow3();
                break;

			case 3:
				MyTeamSelectionWindow4();
				break;
        }
    }
}
