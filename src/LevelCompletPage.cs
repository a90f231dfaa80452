/*
 * Runs the level-complete screen. Start shows an ad, slides the title and buttons in, advances
 * Status.currentlevel and saves progress to PlayerPrefs. Update turns clicks on named objects into
 * scene loads or ad calls. OnGUI draws the score figures each frame. Because currentlevel is
 * advanced in Start, anything that needs the finished level subtracts one.
 */
using UnityEngine;
using System.Collections;

public class LevelCompletPage : MonoBehaviour {

	public GameObject _title;
	public GameObject _nextBtn;
	public GameObject _retryBtn;
	public GameObject _moregames;
	public GameObject _shareBtn;
	public GameObject _homeBtn;
	public GUIStyle guiStyle;

	// Use this for initialization
	void Start () {
		PromiseAdsManager.Instance.ShowAd(GameState.LEVEL_COMPLETE);
		iTween.MoveTo(_title.gameObject, iTween.Hash("y", 2.58, "time", 1, "delay", 0.1, "esetype", "easeIn"));
		iTween.MoveTo(_nextBtn.gameObject, iTween.Hash("x", 2, "time", 1, "delay", 0.1, "esetype", "easeIn"));
		iTween.MoveTo(_retryBtn.gameObject, iTween.Hash("x", -2, "time", 1, "delay", 0.1, "esetype", "easeIn"));
		iTween.MoveTo(_moregames.gameObject, iTween.Hash("y", -3.25, "time", 1, "delay", 0.5, "esetype", "easeIn"));
		iTween.MoveTo(_homeBtn.gameObject, iTween.Hash("y", -3.25, "time", 1, "delay", 0.5, "esetype", "easeIn"));
		iTween.MoveTo(_shareBtn.gameObject, iTween.Hash("y", -3.25, "time", 1, "delay", 0.5, "esetype", "easeIn"));


		// After this, currentlevel is the next level to play, and the stored unlocked count only
		// rises. Finishing level 3 makes it 4 and raises a stored 3 to 4, but leaves a stored 6
		// alone.
		Status.currentlevel++;
		if(Status.currentlevel > PlayerPrefs.GetInt(GameEnums.TotalUnlockedMissions))
		{
			PlayerPrefs.SetInt(GameEnums.TotalUnlockedMissions,Status.currentlevel);
		}
		// Only one branch can match, since currentlevel has one value. Reaching level 4, 7, 9 or
		// 11 sets the gun count to 2, 3, 4 or 5, and the <= test keeps a higher stored count from
		// being lowered.
		if(Status.currentlevel == 4 && PlayerPrefs.GetInt(GameEnums.unlockdGuns) <= 2){
			PlayerPrefs.SetInt(GameEnums.unlockdGuns,2);
		}
		else if(Status.currentlevel == 7 && PlayerPrefs.GetInt(GameEnums.unlockdGuns) <= 3){
			PlayerPrefs.SetInt(GameEnums.unlockdGuns,3);
		}
		else if(Status.currentlevel == 9 && PlayerPrefs.GetInt(GameEnums.unlockdGuns) <= 4){
			PlayerPrefs.SetInt(GameEnums.unlockdGuns,4);
		}
		else if(Status.currentlevel == 11 && PlayerPrefs.GetInt(GameEnums.unlockdGuns) <= 5){
			PlayerPrefs.SetInt(GameEnums.unlockdGuns,5);
		}
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetMouseButtonDown(0))
		{
			Ray ray = camera.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			
			if(Physics.Raycast(ray, out hit))
			{
				if(hit.transform.name == "nextbtn")
				{
					Loading.levelName="UpgradePage";
					Application.LoadLevel("Loading");

				}
				if(hit.transform.name == "retrybtn")
				{
					// currentlevel was advanced in Start, so after finishing level 5 it is 6 and
					// this reloads level5.
					Loading.levelName="level"+(Status.currentlevel-1);
					Application.LoadLevel("Loading");
				}
				if(hit.transform.name == "homeBtn")
				{
					Application.LoadLevel("MenuPage");
				}
				if(hit.transform.name == "moregames")
				{
					print("more games...........");
					PromiseAdsManager.Instance.ShowMoreGamesNew();
				}
				if(hit.transform.name=="sharebtn")
				{
					print("sharebtn games...........");
					IntegerMoreGames.Share();
				}
			}
			
		}
	}

	void foradd()
	{
		print ("LC Ad adding here..............");
		CancelInvoke("foradd");


	}

	void OnGUI()
	{
		guiStyle.fontSize = 16;
		guiStyle.fontStyle = FontStyle.Bold;
		// Positions are fractions of the screen size. On a 1920x1080 screen the first label starts
		// near (914, 393), and the 1000x1000 box only leaves room for the text.
		GUI.Label(new Rect(Screen.width /2.1f, Screen.height /2.75f, 1000, 1000), Status.pointsScore.ToString(), guiStyle);
		GUI.Label(new Rect(Screen.width /2.1f, Screen.height /1.93f, 1000, 1000), Status.bonus.ToString(), guiStyle);
		GUI.Label(new Rect(Screen.width /2.1f, Screen.height /1.53f, 1000, 1000), Status.headShotsScore.ToString(), guiStyle);
	}
	
	bool hidegui;

	IEnumerator wait() 
	{
		GUI.contentColor = Color.white;
		yield return new WaitForSeconds(5);
		hidegui = true;
	}
}
