/*
 * Runs the settings screen: it fades the logo background in and slides the title and buttons into
 * place, then Update sends home clicks to the menu and more-games clicks to the ad manager.
 */
using UnityEngine;

public class SettingPage : MonoBehaviour {

	public GameObject _title;
	public GameObject _logoBg;
	public GameObject _homebtn;
	public GameObject _soundBtn;
	public GameObject _moregames;
	
	// Use this for initialization
	void Awake()
	{
		// A near-zero fade hides the logo background at once, so Start's 0.8-second fade starts
		// from transparent.
		iTween.FadeTo(_logoBg.gameObject, iTween.Hash("alpha", 0, "time", 0.0001f));
	}
	void Start () {
		iTween.FadeTo(_logoBg.gameObject, iTween.Hash("alpha", 1, "time", 0.8f, "delay", 0.1));
		iTween.MoveTo(_title.gameObject, iTween.Hash("y", 2.58, "time", 1, "delay", 0.1, "esetype", "easeIn"));
		iTween.MoveTo(_moregames.gameObject, iTween.Hash("y", -2.15, "time", 1, "delay", 0.5, "esetype", "easeIn"));
		iTween.MoveTo(_homebtn.gameObject, iTween.Hash("y", -2.15, "time", 1, "delay", 0.5, "esetype", "easeIn"));
		iTween.MoveTo(_soundBtn.gameObject, iTween.Hash("y", -2.15, "time", 1, "delay", 0.5, "esetype", "easeIn"));
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetMouseButtonDown(0))
		{
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			
			if(Physics.Raycast(ray, out hit, 10000))
			{
				if(hit.collider.gameObject.name == "Homebtn")
				{
					Application.LoadLevel("MenuPage");
				}
				if(hit.collider.gameObject.name == "Moregamesbtn")
				{
					PromiseAdsManager.Instance.ShowMoreGamesNew();
				}
			}
		}
	}
}
