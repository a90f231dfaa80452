/*
 * Runs the main menu. It fades and slides its elements in, shows a menu ad and counts how many
 * times the menu has started. It also seeds saved progress on first launch and routes clicks on
 * named buttons to other scenes or the more-games call.
 */
using UnityEngine;

public class MenuPage : MonoBehaviour {

	public GameObject _menuBg;
	public GameObject _title;
	public GameObject _playBtn;
	public GameObject _moregames;
	public GameObject _storebtn;
	public GameObject _settingBtn;
	public static int showedtimes = 0;

	// Use this for initialization
	void Awake()
	{
		// Near-instant fades to alpha 0 hide the background and play button before Start fades
		// them back in, so they never appear at full opacity first.
		iTween.FadeTo(_menuBg.gameObject, iTween.Hash("alpha", 0, "time", 0.01));
		iTween.FadeTo(_playBtn.gameObject, iTween.Hash("alpha", 0, "time", 0.01));
	}
	void Start () {
		PromiseAdsManager.Instance.ShowAd(GameState.MENU);
		// The count is static, so it survives scene loads for the rest of the session.
		showedtimes ++;
		iTween.FadeTo(_menuBg.gameObject, iTween.Hash("alpha", 1, "time", 1, "delay", 0.1, "easetype", "easeOutQuint"));
		iTween.MoveTo(_title.gameObject, iTween.Hash("x", 0, "time", 0.3f, "delay", 0.9, "easetype", "easeOutQuint"));
		iTween.FadeTo(_playBtn.gameObject, iTween.Hash("alpha", 1, "time", 1, "delay", 1.2, "easetype", "easeOutQuint"));
		iTween.MoveTo(_moregames.gameObject, iTween.Hash("y", -3.25, "time", 1, "delay", 0.5, "esetype", "easeIn"));
		iTween.MoveTo(_storebtn.gameObject, iTween.Hash("y", -3.25, "time", 1, "delay", 0.5, "esetype", "easeIn"));
		iTween.MoveTo(_settingBtn.gameObject, iTween.Hash("y", -3.25, "time", 1, "delay", 0.5, "esetype", "easeIn"));

		// Defaults of 1 give a new player one mission and one gun. Health is reset to 100 each
		// time the menu starts, whatever was stored.
		if(!PlayerPrefs.HasKey(GameEnums.TotalUnlockedMissions))
		{
			PlayerPrefs.SetInt(GameEnums.TotalUnlockedMissions, 1);
		}
		if(!PlayerPrefs.HasKey(GameEnums.unlockdGuns))
		{
			PlayerPrefs.SetInt(GameEnums.unlockdGuns, 1);
		}
		PlayerPrefs.SetFloat(GameEnums.playerHealth,100.0f);
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetMouseButtonDown(0))
		{
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;

			if(Physics.Raycast(ray, out hit, 10000))
			{
				if(hit.collider.gameObject.name == "PlayBtn")
				{
					Application.LoadLevel("UpgradePage");
				}

				if(hit.collider.gameObject.name == "SettingBtn")
				{
					Application.LoadLevel("SettingPage");
				}

				if(hit.collider.gameObject.name == "StoreBtn")
				{
					Application.LoadLevel("Store");
				}
				if(hit.collider.gameObject.name == "MoregamesBtn")
				{
					PromiseAdsManager.Instance.ShowMoreGamesNew();
				}
			}
		}
	}
	
	void MovingControls(Vector2 position)
	{
		
	}
}
