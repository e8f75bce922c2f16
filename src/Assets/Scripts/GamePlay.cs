/*
 * Runs one level: it reads the chosen car and level from PlayerPrefs, spawns the car, props and
 * parking targets from TrollyManagement tables, then steps through a timed start sequence before
 * play. The static GameStart flag gates play, and CarGameplay reports coins, checkpoints and
 * impacts into it. LeveComplete, Timeup and levelFailed each clear GameStart first, so only one
 * ending is applied. UI panels are switched as a group by SetActiveItem, and lastUi remembers the
 * set so Escape and the warning dialog can restore it. Saved coins are spent 100 at a time for
 * extra life or time.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityStandardAssets.CrossPlatformInput;

public class GamePlay : MonoBehaviour {
	
	/// <summary>
	/// Static so CarGameplay can read it; the first ending clears it, and later end calls then
	/// return early.
	/// </summary>
	public static bool GameStart;

	public Sprite[] StartSprite;
	/// <summary>
	/// Targets still to reach; starts at totalParking and counts down in enemyDown.
	/// </summary>
	public static int ParkingAreaLeft;

	public GameObject[] UI;
	public GameObject[] Players;
	public GameObject[] tut;
	public GameObject[] levelProps;
	public Canvas MainCanvas;
	public GameObject arrow;

	public GameObject Force;
	public GameObject EnemyContainer;

	public GameObject levelPropsPostion;
	public GameObject healthSlider;

	public GameObject coinAnimation;
	[HideInInspector]
	public GameObject PlayerVehicle;

	[HideInInspector]
	public int CarNumber;
	[HideInInspector]
	public int currentlevel;
	private UnityEngine.UI.Text PText;
	private UnityEngine.UI.Text fps;
	private UnityEngine.UI.Text parking_txt;
	private UnityEngine.UI.Text Coin_txt;
	private UnityEngine.UI.Text Distance_Text;

	private bool sceneLoaded;

	private GameObject[] parkingArea;
	private GameObject player;


	private int totalParking;
	private int totalParked;
	private int levelname;

	private int life;
	/// <summary>
	/// Code of the panel set last shown, read by the Escape handling and warning_cancel; 11 and 12
	/// are the paid-continue offers.
	/// </summary>
	private int lastUi;

	private int totalCoin;

	private int levelscore;

	private int CoinTarget;
	private int[] tempObj;


	private int[] oldValue=new int[]{};
	private int[] newvalue;
	private int randomNumber;
	private int parkingAreaAdded;
	private int nextValue;
	[HideInInspector]
	public Vector3 newPostion;
	[HideInInspector]
	public Vector3 newRotaion;
	[HideInInspector]
	public GameObject lastPostionObject;

	private bool isNewValue;
	private bool playerPlaced;

	private soundControll soundhandler;

	/// just to hit the particular location
	private int[] playerPostion={0,21,3,8,9,4,1,14,13,16,17,8,15,11,15,16,17,13,12,1};

	public GameObject _EnemyPosition;
	public GameObject [] Enemy_;

	private TrollyManagement trollyData;

	private GameObject carload;
	private AD Ad;

	private int postionNumber;

	/// <summary>
	/// Resets the static flag and time scale that may be left from a previous scene before
	/// Initializ runs.
	/// </summary>
	void Start () {

		Ad=GetComponent<AD>();
		GameStart = false;
		
		Time.timeScale = 1;
		sceneLoaded = false;
		StartCoroutine (Initializ ());
		Screen.sleepTimeout =SleepTimeout.NeverSleep;
		soundhandler = gameObject.transform.GetComponent<soundControll>();
		soundhandler.sound_();
	}

	void Update () {
		// Points the arrow at the current target. totalParking - ParkingAreaLeft is the count
		// already reached, e.g. 1 - 1 = 0 at start; after the last target it indexes an unfilled
		// slot, which the null check skips.
		if (GameStart == true && parkingArea.Length > 0 && sceneLoaded == true) {
			if (parkingArea [totalParking - ParkingAreaLeft]) {
				arrow.transform.LookAt (parkingArea [totalParking - ParkingAreaLeft].transform);
			}
		}


		if (Input.GetKeyDown (KeyCode.Escape) && sceneLoaded == true && GameStart == true) {
		
			// Escape is ignored while a paid-continue offer is open.
			if (lastUi == 11 || lastUi == 12) {
				return;

			}
			RandomAd.AdLoaded = false;
			// UI[3] is the pause panel: hidden means pause, shown means resume.
			if (UI [3].activeSelf == false) {

				Pause ();
			
			} else {
				Time.timeScale = 1;
				Resume ();

			}
		}

	}

	/// <summary>
	/// Start sequence: load the car and HUD and show the start panel. After 0.5 s it enables the
	/// car's control scripts, looked up by type name, so they must exist on the prefab. Then it
	/// waits 1 s per start sprite, activates the first target and sets GameStart; the rigidbody
	/// becomes non-kinematic only at the end.
	/// </summary>
	private IEnumerator Initializ() {
		trollyData = GetComponent<TrollyManagement>();
		loadCar ();
		loadGameAssets ();

		tempObj = new int []{ 6 };
		SetActiveItem (tempObj);
		lastUi=6;
		arrowDistance(0);
		UI[6].transform.GetChild(0).GetComponent<Text>().text ="COLLECT "+trollyData.levelCoinTarget[CarNumber-1][currentlevel-1]+" COIN FOR COMLPLETE TASK";
		yield return new WaitForSeconds(0.5f);
		MonoBehaviour carController = PlayerVehicle.GetComponent("CarController") as MonoBehaviour;
		MonoBehaviour carAudio = PlayerVehicle.GetComponent("CarAudio") as MonoBehaviour;
		MonoBehaviour carUserControl = PlayerVehicle.GetComponent("CarUserControl") as MonoBehaviour;
		carController.enabled = true;
		carAudio.enabled = true;
		carUserControl.enabled =true;

		gameObject.transform.GetComponent<AudioSource>().volume = PlayerPrefs.GetFloat("VolumeLevel");
		gameObject.transform.GetComponent<AudioSource>().enabled = true;
		yield return new WaitForSeconds (1.0f);
		int uicheck = PlayerPrefs.GetInt ("UIcheck");
		// parkingArea has one slot per levelPath entry, but the first entry is the player's start,
		// so the target count is Length - 1; for {1,10} that is 1.
		totalParking = parkingArea.Length-1;
		ParkingAreaLeft = totalParking;

		UI [6].GetComponent<Image> ().overrideSprite = StartSprite [0];
		yield return new WaitForSeconds (1.0f);
		UI [6].GetComponent<Image> ().overrideSprite = StartSprite [1];
		parkingArea[0].SetActive(true);
		yield return new WaitForSeconds (1.0f);
		GameStart = true;
		updateStatus ();
		// The tutorial shows on level 1 until hideTutorial has raised UIcheck past 5.
		if (currentlevel == 1 && uicheck <=5 ) {
			tempObj = new int []{ 5,9,10 };
			SetActiveItem(tempObj);
			tutorial();
			lastUi=3;
		} else {
			tempObj = new int []{ 5,9 };
			SetActiveItem(tempObj);
			lastUi=9;
		}
		PlayerVehicle.GetComponent<Rigidbody>().isKinematic = false;
		sceneLoaded = true;
		Ad.RequestInterstitial();

	}
	public void updateStatus()
	{
		// Shows the saved coin wallet; the target line pairs CoinTarget with the coins collected
		// in this run.
		Coin_txt.text = PlayerPrefs.GetInt ("Coin") + string.Empty;
		PText.text = "Life : "+life;
		parking_txt.text = "COIN TARGET : "+CoinTarget +" / "+ totalCoin;
		Distance_Text.text = "LEVEL : "+currentlevel;
		healthSlider.GetComponent<Slider> ().value = life;

	}
	public void tutorial()
	{
		int pos = PlayerPrefs.GetInt ("Controller");
	
		if (currentlevel > 1) {
			return;
		
		}
		if (pos == 0) {
			tut [1].SetActive (true);
			tut [0].SetActive (false);
		} else {
			tut [1].SetActive (false);
			tut [0].SetActive (true);
		}
		
		
	}
	public void hideTutorial()
	{
		Debug.Log ("hideTut");
		// Each dismissal counts toward the limit checked in Initializ.
		PlayerPrefs.SetInt ("UIcheck", PlayerPrefs.GetInt ("UIcheck") + 1);
		tempObj = new int[]{ 5,9 };
		SetActiveItem (tempObj);
		lastUi = 9;
		
	}

	/// <summary>
	/// Counts the coin twice: once for this level (totalCoin, checked against the target in
	/// enemyDown) and once in the saved wallet.
	/// </summary>
	public void coinCollect()
	{
		totalCoin ++;
		GameObject coinEffect= Instantiate (coinAnimation);
		coinEffect.transform.SetParent (MainCanvas.transform, false);
		int coin = PlayerPrefs.GetInt ("Coin") + 1;
		PlayerPrefs.SetInt ("Coin", coin);
		updateStatus ();

	}

	public void arrowDistance(int i)
	{
		
		// Rows are per car, and CarNumber is 1-based.
		arrow.transform.localPosition = trollyData.arrowDistance[CarNumber-1][i];
	}

	public void resetPostion()
	{
		// With no checkpoint recorded, the car returns to the first spawn point of the level path;
		// otherwise it goes to the checkpoint with z rotation cleared.
		if (newPostion.x == 0) {
			PlayerVehicle.transform.rotation = _EnemyPosition.transform.GetChild (trollyData.levelPath[currentlevel-1] [0]).transform.rotation;
			PlayerVehicle.transform.position = _EnemyPosition.transform.GetChild (trollyData.levelPath[currentlevel-1] [0]).transform.position;
		} else {
			PlayerVehicle.transform.eulerAngles =new Vector3(newRotaion.x,newRotaion.y,0);
			PlayerVehicle.transform.position = newPostion;
		}
		// Clearing velocity stops the car carrying old momentum into the new place.
		PlayerVehicle.GetComponent<Rigidbody>().velocity = Vector3.zero;
	}
	public void loadCar()
	{
		// car and CurrentLevel are 1-based. levelname is the saved progress + 1, which
		// LeveComplete compares to decide whether to unlock another level.
		CarNumber = PlayerPrefs.GetInt ("car");
		if(CarNumber==1){
			levelname = PlayerPrefs.GetInt ("Car1Level") + 1;
			Debug.Log (levelname+" levelname");
		}
		else if(CarNumber==2){
			levelname = PlayerPrefs.GetInt ("Car2Level") + 1;
			Debug.Log (levelname+" levelname");
		}
		currentlevel = PlayerPrefs.GetInt ("CurrentLevel");
		CoinTarget =trollyData.levelCoinTarget[CarNumber - 1][currentlevel-1];

		Instantiate (levelProps[trollyData.propsPosition[currentlevel-1][0]], levelPropsPostion.transform.position, levelPropsPostion.transform.rotation);
	
		PlayerVehicle =  Instantiate (Players [CarNumber - 1], transform.position, transform.rotation);
		// Parenting this object to the car makes it follow the vehicle.
		transform.parent = PlayerVehicle.transform;
		PlayerPrefs.SetString ("carName", PlayerVehicle.name);
		GameStart = true;
		ParkingTrigger.PlayerCar = PlayerVehicle;
		newvalue = new int[_EnemyPosition.transform.childCount];
		for (int i = 0; i < _EnemyPosition.transform.childCount; i++) {
			newvalue[i]= 100;
			// Spawn points serve only as markers, so their renderers are hidden.
			_EnemyPosition.transform.GetChild(i).GetComponent<Renderer>().enabled = false;
		}
		parkingArea= new GameObject[trollyData.levelPath[currentlevel-1].Length];
		// The first path entry places the player, and each later one spawns an inactive target at
		// that spawn point. For path {2,13} the car starts at child 2, and one target waits at
		// child 13, stored in parkingArea[0].
		for (int x=0; x<trollyData.levelPath[currentlevel-1].Length; x++) {
			if (playerPlaced == false) {
				playerPlaced = true;
				PlayerVehicle.transform.rotation = _EnemyPosition.transform.GetChild (trollyData.levelPath[currentlevel-1] [x]).transform.rotation;
				PlayerVehicle.transform.position = _EnemyPosition.transform.GetChild (trollyData.levelPath[currentlevel-1] [x]).transform.position;

			} else {
				GameObject enemy= Instantiate (Enemy_ [0], _EnemyPosition.transform.GetChild (trollyData.levelPath[currentlevel-1] [x]).transform.position, _EnemyPosition.transform.GetChild (trollyData.levelPath[currentlevel-1] [x]).transform.rotation);
				enemy.transform.parent=EnemyContainer.transform;
				enemy.SetActive (false);
				parkingArea[parkingAreaAdded]=enemy;
				parkingAreaAdded++;
			}
		
		}
	


	}

	private void pickRandomNumber()
	{
		randomNumber = Random.Range (0, _EnemyPosition.transform.childCount);
		oldValue = new int[newvalue.Length];
		isNewValue = true;
		for (int i = 0; i < newvalue.Length; i++) {
			oldValue [i] = newvalue[i];
			if (randomNumber == newvalue[i] || randomNumber > playerPostion[currentlevel-1]) {
				isNewValue = false;
	
			}

		}

		if (isNewValue) {
			newvalue[nextValue]=randomNumber;
			nextValue++;

		} else {
			pickRandomNumber();

		}

	}
	public void loadGameAssets()
	{
		timer.currentLevel = currentlevel;
		// The time limit gets 10 s on top of the table value, e.g. car 1, level 1: 35 + 10 = 45.
		timer.timeLeft =trollyData.levelTimer[CarNumber-1][currentlevel-1]+10;
		life = 100;

		// GameObject.Find sees only active objects, so these HUD texts must be active at this
		// point.
		fps = GameObject.Find ("FPS").GetComponent<Text>();
		fps.gameObject.SetActive (false);
		PText = GameObject.Find ("P_txt").GetComponent<Text> ();
		PText.enabled = false;
		PText.resizeTextMaxSize = 12;
		parking_txt = GameObject.Find ("parking_txt").GetComponent<Text> ();
		parking_txt.resizeTextMaxSize = 12;
		Coin_txt = GameObject.Find ("coin_txt").GetComponent<Text> ();
		Coin_txt.resizeTextMaxSize = 12;
		Distance_Text = GameObject.Find ("Distance_mesh").GetComponent<Text> ();
		Distance_Text.resizeTextForBestFit = true;
		Distance_Text.resizeTextMaxSize =12;
		Distance_Text.horizontalOverflow = HorizontalWrapMode.Wrap;
		updateStatus ();

	}
	public void warning_cancel()
	{
		Time.timeScale = 1;
		RandomAd.AdLoaded = false;
		// Restores the panel set that was showing before the warning.
		if (lastUi == 9) {
			tempObj = new int[]{5,9};
			SetActiveItem(tempObj);
		} else {
			tempObj = new int[]{ lastUi };
			SetActiveItem(tempObj);
		}

	
	}
	public void Quit_app()
	{
		Time.timeScale = 1;
		Application.LoadLevel("LevelSelection");

	}

	/// <summary>
	/// Called when a target is reached, and each call settles the level at once. With enough coins
	/// it calls LeveComplete, which acts only after the last target; otherwise the level fails. If
	/// targets remain, the next one is activated.
	/// </summary>
	public void enemyDown()
	{
		ParkingAreaLeft--;
		totalParked++;
		if (totalCoin >= trollyData.levelCoinTarget [CarNumber - 1] [currentlevel - 1]) {
			LeveComplete ();
		} else {
			levelFailed ();
		}
		if(ParkingAreaLeft==0)
		{
			return;
		}
		parkingArea[totalParked].SetActive(true);
        ParkingTrigger.parked = false;
	}
	public IEnumerator collisioneffect(float damage) {
		
		if(life>0)
		{
			// Damage equals the impact speed truncated, e.g. 100 life at speed 7.8 gives 93; the
			// result is clamped at zero below.
			life = life- (int)damage;

		}

		if(life<0)
		{
			life=0;
		}
		updateStatus ();
		// At zero life with 100 saved coins, the more-life offer appears instead of a failure.
		if(life<=0 && PlayerPrefs.GetInt("Coin")>=100 && GameStart)
		{
			tempObj = new int[]{11};
			SetActiveItem(tempObj);
			lastUi = 11;
			
		}
		else if(life<=0 )
		{
			levelFailed();
		}
		yield return new WaitForSeconds ( 1);

	
	}

	public void getMoreLife()
	{
		if (GameStart == false || lastUi == 1) {
			return;
		}
		Players[CarNumber-1].GetComponent<Rigidbody>().drag=0.05f;
	
	
		// Costs 100 saved coins for 20 life, e.g. 0 becomes 20; without the coins, the level
		// fails.
		if(PlayerPrefs.GetInt("Coin")>=100)
		{
			life=life+20;
			int currentCash=PlayerPrefs.GetInt("Coin");
			PlayerPrefs.SetInt("Coin",currentCash-100);
			tempObj = new int[]{5,9};
			SetActiveItem(tempObj);
			lastUi = 5;
			updateStatus ();
		}else
		{
			levelFailed();

		}

	}
	public void cancelMoreLife()
	{
		levelFailed();

	}


	public void getMoreTimePanel()
	{
		if(PlayerPrefs.GetInt("Coin")>=100)
		{
			tempObj = new int[]{12 };
			SetActiveItem(tempObj);
			lastUi = 12;
			// Time is frozen while the offer waits; getMoreTime and cancelMoreTime restore it.
			Time.timeScale=0;

		} else {
			Timeup ();
		}
	}
	public void getMoreTime()
	{
		if (GameStart == false) {
			return;
		}
		Players[CarNumber-1].GetComponent<Rigidbody>().drag=0.05f;

		if(PlayerPrefs.GetInt("Coin")>=100)
		{
		
			timer.timeLeft=timer.timeLeft+20;
			int currentCash=PlayerPrefs.GetInt("Coin");
			PlayerPrefs.SetInt("Coin",currentCash-100);
			updateStatus ();
			tempObj = new int[]{5,9};
			SetActiveItem(tempObj);
			lastUi = 5;
			Time.timeScale=1;
		}else
		{

			Timeup();
		}
	}
	public void cancelMoreTime()
	{
		Time.timeScale=1;
		Timeup();
	}


	/// <summary>
	/// Hides every UI entry, then shows those whose index appears in obj; {5,9} leaves exactly
	/// panels 5 and 9 active.
	/// </summary>
	public void SetActiveItem (int[] obj) {
		for (int i = 0; i < UI.Length; i++) {
			if (UI[i]) {
				UI[i].SetActive(false);
			}
			for (int item = 0; item < obj.Length; item++) {
				if (obj[item] == i) {
					UI [i].SetActive (true);
				}
			}
		}
	}

	public void Pause()
	{
		Ad.ShowInterstitial ();
		RandomAd.AdLoaded = false;
		Debug.Log ("Pause");
		// A time scale of 0 stops physics and scaled waits until Resume sets it back.
		Time.timeScale = 0;
		tempObj = new int[]{ 3 };
		SetActiveItem(tempObj);
		lastUi = 3;
		soundhandler.muteSound ();
	}

	public void Resume()
	{
		Time.timeScale = 1;
		tempObj = new int[]{ 5,9 };
		SetActiveItem(tempObj);
		lastUi = 9;
		soundhandler.muteSound ();
		Ad.RequestInterstitial ();
	}

	public void Next()
	{
		Debug.Log ("Next");
		// Reloading the scene runs Start again, which reads the new CurrentLevel.
		PlayerPrefs.SetInt ("CurrentLevel", currentlevel + 1);

		Application.LoadLevel(Application.loadedLevelName);

	}

	public void Retry()
	{
		Time.timeScale = 1;
		Application.LoadLevel(Application.loadedLevelName);

		Debug.Log ("Retry");

	}

	public void Level()
	{
		Debug.Log ("Level");
		Time.timeScale = 1;
		Application.LoadLevel("LevelSelection");
		
		
	}

	public void Menu()
	{
		Debug.Log ("Menu");
		Time.timeScale = 1;
		Application.LoadLevel("MainMenu");


	}

	public void LeveComplete()
	{
		// Acts only once all targets are reached and before any other ending.
		if (ParkingAreaLeft != 0) {
			return;
		}

		if (GameStart==false) {
			return;
		}
		GameStart = false;

		PlayerVehicle.GetComponent<Rigidbody>().drag=5f;
		// Unlocks the next level only when this is the newest one reached for this car and it is
		// not level 20.
		if(levelname == currentlevel && currentlevel<20){

			if( CarNumber==1){
				int i=PlayerPrefs.GetInt("Car1Level");
				PlayerPrefs.SetInt("Car1Level", i+1);
			}
			else if(CarNumber==2){
				Debug.Log(CarNumber+" Car2Level");
				int i=PlayerPrefs.GetInt("Car2Level");
				PlayerPrefs.SetInt("Car2Level",i+1);
			}
		}
		if(currentlevel==20){
			tempObj = new int []{ 2 };
			SetActiveItem(tempObj);
			lastUi = 2;
			
		}
		else{
			tempObj = new int []{ 0 };
			SetActiveItem(tempObj);
			lastUi = 0;
		}

		saveScore (1);
		Ad.ShowInterstitial();
	}

	/// <summary>
	/// Every 5 s, moves the first target to the next spawn point in order and stops after the last
	/// child.
	/// </summary>
	public IEnumerator checkPostion()
	{

		yield return new WaitForSeconds( 5);
		if(postionNumber<_EnemyPosition.transform.childCount) {
			parkingArea[0].transform.position=_EnemyPosition.transform.GetChild (postionNumber).transform.position;
			parkingArea[0].transform.rotation =_EnemyPosition.transform.GetChild (postionNumber).transform.rotation;
			postionNumber++;
			StartCoroutine(checkPostion());
		}
	}


	public void Timeup()
	{
		if (GameStart==false) {
			return;
		}
		GameStart = false;
		tempObj = new int[]{ 4 };
		lastUi=4;
		SetActiveItem(tempObj);
		saveScore (2);
		Ad.ShowInterstitial();
	}


	public void levelFailed()
	{
		if (GameStart==false) {
			return;
		}
		GameStart = false;
		tempObj = new int[]{ 1 };
		lastUi=1;
		SetActiveItem(tempObj);
			saveScore(2);
		Ad.ShowInterstitial();
	}
		
	/// <summary>
	/// Complete (1) scores totalParked*1000 + life*10 + whole seconds left*10, e.g. 1, 60 and 25.7
	/// give 1000+600+250 = 1850. Other endings (2) score totalParked*100. The result is added to
	/// TotalScore, and the car is frozen.
	/// </summary>
	public void saveScore(int gameState)
	{
		if (gameState == 1) {
			levelscore = (totalParked * 1000) +(life *10)+((int)timer.timeLeft*10);

		} else if (gameState == 2) {
			levelscore = totalParked * 100;
		
		}

		int totalScore = PlayerPrefs.GetInt("TotalScore") + levelscore;

		Text Message = GameObject.Find ("score_txt").GetComponent<Text> ();
		Message.text = "Score : "+levelscore;
		PlayerPrefs.SetInt ("TotalScore", totalScore);
		PlayerVehicle.GetComponent<Rigidbody>().drag=5f;
		PlayerVehicle.GetComponent<Rigidbody>().isKinematic = true;
		StartCoroutine (showScore ());
	}

	/// <summary>
	/// Cycles the score, time and coin text for one second each, then restarts itself, so it runs
	/// until the scene unloads.
	/// </summary>
	public IEnumerator showScore()
	{
		
		Text Message = GameObject.Find ("score_txt").GetComponent<Text> ();
		Message.text = "Score : "+levelscore;
		yield return new WaitForSeconds(1);
		Message.text = "Time : "+(int)timer.timeLeft;
		yield return new WaitForSeconds(1);
		Message.text = "Coin : "+totalCoin;
		yield return new WaitForSeconds(1);
		StartCoroutine (showScore ());
		

	}
	/// <summary>
	/// Opens a store page chosen by RandomAd.AdNumber; values outside 0 to 7 open nothing.
	/// </summary>
	public void AD1()
	{
		if(RandomAd.AdNumber == 0)
		{
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.dordelix.cityhelicoptersimulatorgame");
		}
		else if(RandomAd.AdNumber == 1)
		{
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.dordelix.flightflypilotsimulator&hl=en");
		}
		else if(RandomAd.AdNumber == 2)
		{
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.dordelix.flightflysim");
		}
		else if(RandomAd.AdNumber == 3)
		{
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.dordelix.flightsimulator&hl=en");
		}
		else if(RandomAd.AdNumber == 4)
		{
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.dordelix.forageharvestersimulator");
		}
		else if(RandomAd.AdNumber == 5)
		{
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.dordelix.hillClimbdirttrucker");
		}
		else if(RandomAd.AdNumber == 6)
		{
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.dordelix.planeparkingsimulator");
		}
		else if(RandomAd.AdNumber == 7)
		{
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.dordelix.trainsimulatordrive");
		}
	}

}
