/*
 * Drives a five-region select screen. It seeds per-region progress and an unlocked-region count in
 * PlayerPrefs, then shows one label per reached level. Forward and back buttons step a shared
 * index through the regions, and each step rebuilds the backdrop, soldiers and region title from
 * the neighbouring region. The start button is enabled only for unlocked regions. Level buttons
 * record the chosen region and level in static fields before LoadGame or loadMainMenu switches
 * scene.
 */
using UnityEngine;

public class missionController : MonoBehaviour {
		
	//scene settings
		public GameObject[] arrow;
	
		public GameObject config;
		public GameObject scene;
		
		public GameObject terrain1;
		public GameObject terrain2;
		public GameObject water;
		public GameObject[] missionSoilders;
		public GameObject environmetArmy;
		public GameObject containerMission;
		public UILabel regionNo;
		public UILabel regionName;
	//reginons
		public GameObject[] regions;
		public GameObject  mainGui;
	//mission
		int index;
		/// <summary>
		/// Static, so the choice made by the RegXBtnY handlers survives Application.LoadLevel. The
		/// strings match the PlayerPrefs keys seeded in Start.
		/// </summary>
		public static string SelectRegion;
		public static int RegionLevel;

		public GameObject[] Region1Lbl;
		public GameObject[] Region2Lbl;
		public GameObject[] Region3Lbl;
		public GameObject[] Region4Lbl;
		public GameObject[] Region5Lbl;
		public AudioClip introMusic;
		public GameObject startButtonRgn;
		public GameObject lockImage;

		// Use this for initialization
		void Start () {
		
		index =0;
		// Each key is seeded only when absent, so stored progress is kept. A value of 1 shows the
		// first level label of that region and unlocks only the first region.
		if(!PlayerPrefs.HasKey("palmIsland")){
			PlayerPrefs.SetInt("palmIsland",1);
		}
		if(!PlayerPrefs.HasKey("Deep blue sea")){
			PlayerPrefs.SetInt("Deep blue sea",1);
		}
		if(!PlayerPrefs.HasKey("Army city")){
			PlayerPrefs.SetInt("Army city",1);
		}
		if(!PlayerPrefs.HasKey("Container yard")){
			PlayerPrefs.SetInt("Container yard",1);
		}
		if(!PlayerPrefs.HasKey("Storm ocean")){
			PlayerPrefs.SetInt("Storm ocean",1);
		}
		if(!PlayerPrefs.HasKey("UnlockRgn")){
			PlayerPrefs.SetInt("UnlockRgn",1);
		}
		
		ShowMissionsLabels();
		
		playIntro();
		
	}
	
	void playIntro(){
		
					// GetInt returns 0 for a missing key, so the intro music plays unless music
					// has been stored as non-zero.
					if(PlayerPrefs.GetInt("music")==0){
						audio.loop = true;
						audio.clip = introMusic;
						audio.Play();
					}
		
	}
	/// <summary>
	/// Each region key holds a count n, and labels n-1 down to 0 are activated; with palmIsland at
	/// 3, Region1Lbl[2], [1] and [0] turn on. The stored count must not exceed the length of the
	/// matching array.
	/// </summary>
	void ShowMissionsLabels(){
		for(int i = PlayerPrefs.GetInt("palmIsland")-1;i>=0;i--){
			Region1Lbl[i].SetActive(true);
		}
		for(int i = PlayerPrefs.GetInt("Deep blue sea")-1;i>=0;i--){
			Region2Lbl[i].SetActive(true);
		}
		for(int i = PlayerPrefs.GetInt("Army city")-1;i>=0;i--){
			Region3Lbl[i].SetActive(true);
		}
		for(int i = PlayerPrefs.GetInt("Container yard")-1;i>=0;i--){
			Region4Lbl[i].SetActive(true);
		}
		for(int i = PlayerPrefs.GetInt("Storm ocean")-1;i>=0;i--){
			Region5Lbl[i].SetActive(true);
		}
	}
	
	/// <summary>
	/// Increments index before SceneChangeNext, which builds the scene for the new index. arrow[1]
	/// turns on when index leaves 0 and arrow[0] turns off on reaching 4; index itself is not
	/// checked here.
	/// </summary>
	void ForwordButton(){
		print("asdsad");
		index++;
		SceneChangeNext();
		if(index==1){
			arrow[1].SetActive(true);
		}
		if(index==4){
			arrow[0].SetActive(false);
		}
	}
	/// <summary>
	/// Mirrors ForwordButton: decrements first, then calls SceneChangePrev. arrow[1] is hidden
	/// again at 0 and arrow[0] shown again at 3.
	/// </summary>
	void PrevButton(){
		index--;
		SceneChangePrev();
		if(index==0){
			arrow[1].SetActive(false);
		}
		if(index==3){
			arrow[0].SetActive(true);
		}
	}
	
	/// <summary>
	/// Hides the main GUI and opens the mission panel for the current region. An index outside 0 to
	/// 4 hides the GUI without opening any panel.
	/// </summary>
	void playMissionSelButton(){
		
		mainGui.SetActive(false);
		switch(index)
		{
		case 0:
			regions[0].SetActive(true);
			break;
		case 1:
			regions[1].SetActive(true);
			break;
		case 2:
			regions[2].SetActive(true);
			break;
		case 3:
			regions[3].SetActive(true);
			break;
		case 4:
			regions[4].SetActive(true);
			break;
		}
		
	}
	/// <summary>
	/// Reverses playMissionSelButton, so index must not change between the two calls or a different
	/// panel is closed.
	/// </summary>
	void playMissionSelButtonRev(){
		
			mainGui.SetActive(true);
		
		
		switch(index)
		{
		case 0:
			regions[0].SetActive(false);
			break;
		case 1:
			regions[1].SetActive(false);
			break;
		case 2:
			regions[2].SetActive(false);
			break;
		case 3:
			regions[3].SetActive(false);
			break;
		case 4:
			regions[4].SetActive(false);
			break;
		}
		
	}
	
	/// <summary>
	/// Runs after the increment. Case n switches from region n-1 to region n by changing only the
	/// objects that differ, so it relies on the previous region's setup; skipping a step would
	/// leave other regions' objects active. Case 0 cannot follow an increment and does nothing.
	/// </summary>
	void SceneChangeNext(){
		
		
		switch(index)
		{
			case 0:
				break;
			case 1:
					regionNo.text = "REGION #02";
					regionName.text = "DEEP BLUE SEA";
					config.SetActive(false);
					scene.SetActive(false);
					// Uses this controller's x and z, not terrain1's, and sets terrain1's y to
					// -600.2624.
					terrain1.transform.position = new Vector3(transform.position.x,-600.2624f,transform.position.z);
					missionSoilders[0].SetActive(false);
					missionSoilders[1].SetActive(true);
				// Region n (index n-1) is playable when UnlockRgn is at least n. With UnlockRgn at
				// 2, the first two regions show the start button and the rest show the lock image.
				if(PlayerPrefs.GetInt("UnlockRgn")>=2){
					startButtonRgn.SetActive(true);
					lockImage.SetActive(false);
				}else{
					startButtonRgn.SetActive(false);
					lockImage.SetActive(true);
				}
				break;
			case 2:
					regionNo.text = "REGION #03";
					regionName.text = "ARMY CAMP";
					water.SetActive(false);
					terrain2.SetActive(true);
					// terrain2 is moved between this fixed position and y -60.262386 as regions
					// change; SceneChangePrev uses the same two values.
					terrain2.transform.position = new Vector3(-56.10499f,-0.8780018f,-160.4313f);
					environmetArmy.SetActive(true);
					missionSoilders[1].SetActive(false);
					missionSoilders[2].SetActive(true);
					if(PlayerPrefs.GetInt("UnlockRgn")>=3){
						startButtonRgn.SetActive(true);
						lockImage.SetActive(false);
					}else{
						startButtonRgn.SetActive(false);
						lockImage.SetActive(true);
					}
				break;
			case 3:
					regionNo.text = "REGION #04";
					regionName.text = "CONTAINER YARD";
					containerMission.SetActive(true);
					environmetArmy.SetActive(false);
				missionSoilders[2].SetActive(false);
				missionSoilders[3].SetActive(true);
					if(PlayerPrefs.GetInt("UnlockRgn")>=4){
						startButtonRgn.SetActive(true);
						lockImage.SetActive(false);
					}else{
						startButtonRgn.SetActive(false);
						lockImage.SetActive(true);
					}
				break;
			case 4:
					regionNo.text = "REGION #05";
					regionName.text = "STORM OCEAN";
					containerMission.SetActive(false);
					terrain2.transform.position = new Vector3(transform.position.x,-60.262386f,transform.position.z);
					missionSoilders[3].SetActive(false);
					missionSoilders[4].SetActive(true);
					water.SetActive(true);
					if(PlayerPrefs.GetInt("UnlockRgn")>=5){
						startButtonRgn.SetActive(true);
						lockImage.SetActive(false);
					}else{
						lockImage.SetActive(true);
						startButtonRgn.SetActive(false);
					}
				break;
		}
	}
	
	/// <summary>
	/// Runs after the decrement. Case n switches back from region n+1 to region n, restoring region
	/// n's title, soldiers and objects. There is no case 4 because a decrement cannot reach it.
	/// </summary>
	void SceneChangePrev(){		
		switch(index)
		{
			case 0:
					regionNo.text = "REGION #01";
					regionName.text = "PALM ISLAND";
					missionSoilders[1].SetActive(false);
					// Puts terrain1 back at a fixed position, reversing the move made when
					// stepping to region 2.
					terrain1.transform.position = new Vector3(-255.9999f,-6.312388f,-255.95f);
					missionSoilders[0].SetActive(true);
					config.SetActive(true);
					scene.SetActive(true);
						// Always true once Start has seeded UnlockRgn with 1, so the first region
						// stays playable.
						if(PlayerPrefs.GetInt("UnlockRgn")>=1){
						startButtonRgn.SetActive(true);
						lockImage.SetActive(false);
					}else{
						startButtonRgn.SetActive(false);
						lockImage.SetActive(true);
					}
				break;
			case 1:
					regionNo.text = "REGION #02";
					regionName.text = "DEEP BLUE SEA";
					environmetArmy.SetActive(false);
					missionSoilders[2].SetActive(false);
					missionSoilders[1].SetActive(true);
					terrain2.transform.position = new Vector3(transform.position.x,-60.262386f,transform.position.z);
					water.SetActive(true);
						if(PlayerPrefs.GetInt("UnlockRgn")>=2){
						startButtonRgn.SetActive(true);
						lockImage.SetActive(false);
					}else{
						startButtonRgn.SetActive(false);
						lockImage.SetActive(true);
					}
				break;
			case 2:
					regionNo.text = "REGION #03";
					regionName.text = "ARMY CAMP";
					containerMission.SetActive(false);
					missionSoilders[3].SetActive(false);
					environmetArmy.SetActive(true);
					missionSoilders[2].SetActive(true);
						if(PlayerPrefs.GetInt("UnlockRgn")>=3){
						startButtonRgn.SetActive(true);
						lockImage.SetActive(false);
					}else{
						startButtonRgn.SetActive(false);
						lockImage.SetActive(true);
					}
				break;
			case 3:
					regionNo.text = "REGION #04";
					regionName.text = "CONTAINER YARD";
					water.SetActive(false);
					missionSoilders[4].SetActive(false);
					terrain2.transform.position = new Vector3(-56.10499f,-0.8780018f,-160.4313f);
					missionSoilders[3].SetActive(true);
					containerMission.SetActive(true);
						if(PlayerPrefs.GetInt("UnlockRgn")>=4){
						startButtonRgn.SetActive(true);
						lockImage.SetActive(false);
					}else{
						startButtonRgn.SetActive(false);
						lockImage.SetActive(true);
					}
				break;
		}
	}
	
	void loadMainMenu(){
		Loader();
		Application.LoadLevel("Main menu");
	}
	/// <summary>
	/// Starts the large handheld activity indicator. loadMainMenu and LoadGame call it right before
	/// Application.LoadLevel, so it shows during the scene change.
	/// </summary>
	void Loader (){
				Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
				Handheld.StartActivityIndicator();

			}
		/// <summary>
		/// Loads Level1 whatever region was chosen; the selection reaches the next scene only
		/// through the static SelectRegion and RegionLevel.
		/// </summary>
		void LoadGame(){
		    Loader();
			Application.LoadLevel("Level1");
		}
	/// <summary>
	/// Each RegXBtnY handler stores region X's PlayerPrefs key and level Y, from 1 to 8, without
	/// loading anything. A later call overwrites the earlier choice.
	/// </summary>
	void Reg1Btn1(){
				SelectRegion = "palmIsland";
				RegionLevel = 1;
		}
		void Reg1Btn2(){
			SelectRegion = "palmIsland";
				RegionLevel = 2;
		}
		void Reg1Btn3(){
			SelectRegion = "palmIsland";
				RegionLevel = 3;
		}
		void Reg1Btn4(){
			SelectRegion = "palmIsland";
				RegionLevel = 4;
		}
		void Reg1Btn5(){
			SelectRegion = "palmIsland";
				RegionLevel = 5;
		}
		void Reg1Btn6(){
			SelectRegion = "palmIsland";
				RegionLevel = 6;
		}
		void Reg1Btn7(){
			SelectRegion = "palmIsland";
				RegionLevel = 7;
		}
		void Reg1Btn8(){
			SelectRegion = "palmIsland";
				RegionLevel = 8;
		}
		void Reg2Btn1(){
			SelectRegion = "Deep blue sea";
				RegionLevel = 1;
		}
		void Reg2Btn2(){
			SelectRegion = "Deep blue sea";
				RegionLevel = 2;
		}
		void Reg2Btn3(){
			SelectRegion = "Deep blue sea";
				RegionLevel = 3;
		}
		void Reg2Btn4(){
			SelectRegion = "Deep blue sea";
				RegionLevel = 4;
		}
		void Reg2Btn5(){
			SelectRegion = "Deep blue sea";
				RegionLevel = 5;
		}
		void Reg2Btn6(){
			SelectRegion = "Deep blue sea";
				RegionLevel = 6;
		}
		void Reg2Btn7(){
			SelectRegion = "Deep blue sea";
				RegionLevel = 7;
		}
		void Reg2Btn8(){
			SelectRegion = "Deep blue sea";
				RegionLevel = 8;
		}
		void Reg3Btn1(){
			SelectRegion = "Army city";
				RegionLevel = 1;
		}
		void Reg3Btn2(){
			SelectRegion = "Army city";
				RegionLevel = 2;
		}
		void Reg3Btn3(){
			SelectRegion = "Army city";
				RegionLevel = 3;
		}
		void Reg3Btn4(){
			SelectRegion = "Army city";
				RegionLevel = 4;
		}
		void Reg3Btn5(){
			SelectRegion = "Army city";
				RegionLevel = 5;
		}
		void Reg3Btn6(){
			SelectRegion = "Army city";
				RegionLevel = 6;
		}
		void Reg3Btn7(){
			SelectRegion = "Army city";
				RegionLevel = 7;
		}
		void Reg3Btn8(){
			SelectRegion = "Army city";
				RegionLevel = 8;
		}
		void Reg4Btn1(){
			SelectRegion = "Container yard";
				RegionLevel = 1;
		}
		void Reg4Btn2(){
			SelectRegion = "Container yard";
				RegionLevel = 2;
		}
		void Reg4Btn3(){
			SelectRegion = "Container yard";
				RegionLevel = 3;
		}
		void Reg4Btn4(){
			SelectRegion = "Container yard";
				RegionLevel = 4;
		}
		void Reg4Btn5(){
			SelectRegion = "Container yard";
				RegionLevel = 5;
		}
		void Reg4Btn6(){
			SelectRegion = "Container yard";
				RegionLevel = 6;
		}
		void Reg4Btn7(){
			SelectRegion = "Container yard";
				RegionLevel = 7;
		}
		void Reg4Btn8(){
			SelectRegion = "Container yard";
				RegionLevel = 8;
		}
		/// <summary>
		/// Region five handlers use the key Storm ocean, the same key whose count
		/// ShowMissionsLabels reads for Region5Lbl.
		/// </summary>
		void Reg5Btn1(){
			SelectRegion = "Storm ocean";
				RegionLevel = 1;
		}
		void Reg5Btn2(){
			SelectRegion = "Storm ocean";
				RegionLevel = 2;
		}
		void Reg5Btn3(){
			SelectRegion = "Storm ocean";
				RegionLevel = 3;
		}
		void Reg5Btn4(){
			SelectRegion = "Storm ocean";
				RegionLevel = 4;
		}
		void Reg5Btn5(){
			SelectRegion = "Storm ocean";
				RegionLevel = 5;
		}
		void Reg5Btn6(){
			SelectRegion = "Storm ocean";
				RegionLevel = 6;
		}
		void Reg5Btn7(){
			SelectRegion = "Storm ocean";
				RegionLevel = 7;
		}
		void Reg5Btn8(){
			SelectRegion = "Storm ocean";
				RegionLevel = 8;
		}
		// Update is called once per frame
		void Update () {
			
		}
	}
