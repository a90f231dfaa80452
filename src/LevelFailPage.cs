/*
 * Runs the level-fail screen: Start slides the title and buttons in and shows a fail ad, and
 * Update maps clicks on named objects to the menu, the more-games call or a retry.
 */
using UnityEngine;

public class LevelFailPage : MonoBehaviour {

	public GameObject _title;
	public GameObject _retryBtn;
	public GameObject _moregames;
	public GameObject _homeBtn;
	// Use this for initialization
	bool levelFailBool;
	void Start () {
		iTween.MoveTo(_title.gameObject, iTween.Hash("y", 1, "time", 1, "delay", 0.1, "esetype", "easeIn"));
		iTween.MoveTo(_retryBtn.gameObject, iTween.Hash("y", -1, "time", 1, "delay", 0.9, "esetype", "easeIn"));
		iTween.MoveTo(_moregames.gameObject, iTween.Hash("y", -2.2, "time", 1, "delay", 0.3, "esetype", "easeIn"));
		iTween.MoveTo(_homeBtn.gameObject, iTween.Hash("y", -2.2, "time", 1, "delay", 0.3, "esetype", "easeIn"));
		PromiseAdsManager.Instance.ShowAd(GameState.LEVEL_FAIL);
	}

	void foradd()
	{
		print ("LF ad adding here.........");
		CancelInvoke("foradd");
	}
	// Update is called once per frame
	void Update () {
		if(Input.GetMouseButtonDown(0))
		{
			Ray ray = camera.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			
			if(Physics.Raycast(ray, out hit))
			{
				if(hit.transform.name == "Retrybtn")
				{
					levelFailBool=true;
				}
				if(hit.transform.name == "homebtn")
				{
					Application.LoadLevel("MenuPage");
				}
				if(hit.transform.name == "moregames")
				{
					PromiseAdsManager.Instance.ShowMoreGamesNew();
				}

				// A retry reloads the same level through the Loading scene. Unlike the complete
				// screen, currentlevel was not advanced here, so no offset is needed.
				if(levelFailBool)
				{
					levelFailBool=false;
					Loading.levelName="level" + Status.currentlevel;
					Application.LoadLevel("Loading");
				}
			}
			
		}
	}
}
