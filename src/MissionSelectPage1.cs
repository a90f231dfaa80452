/*
 * Runs the mission-select grid. Start reads the unlocked mission count from PlayerPrefs and shows
 * or hides each of the twelve level entries. Update loads a clicked level through the Loading
 * scene only if it is unlocked, and otherwise handles the home and more-games buttons.
 */
using UnityEngine;

public class MissionSelectPage1 : MonoBehaviour {
	private GameObject levels;
	public GameObject[] AllLevels;
	public GameObject _levels;
	public GameObject _homeBtn;
	public GameObject _moregamesBtn;
	public GameObject _title;
	private int totalMissions = 12;

	[HideInInspector]
	public int totalUnlockedLevels;
	public static string lvlName;

	// Use this for initialization
	void Awake()
	{
		iTween.FadeTo(_levels.gameObject, iTween.Hash("alpha", 0, "time", 0.01f));
	}
	void Start () {
		iTween.MoveTo(_title.gameObject, iTween.Hash("y", 2.64, "time", 1f, "delay", 0.1, "easetype", "easeIn"));
		iTween.FadeTo(_levels.gameObject, iTween.Hash("alpha", 1, "time", 1f, "delay", 0.5, "easetype", "easeIn"));
		iTween.MoveTo(_homeBtn.gameObject, iTween.Hash("y", -3.27, "time", 1f, "delay", 0.7, "easetype", "easeIn"));
		iTween.MoveTo(_moregamesBtn.gameObject, iTween.Hash("y", -3.27, "time", 1f, "delay", 0.7, "easetype", "easeIn"));
		totalUnlockedLevels = PlayerPrefs.GetInt(GameEnums.TotalUnlockedMissions);

		if(!PlayerPrefs.HasKey(GameEnums.TotalUnlockedMissions))
		{
			PlayerPrefs.SetInt(GameEnums.TotalUnlockedMissions,1);
		}
		// AllLevels needs at least totalMissions entries, each with a parent holding a
		// SpriteRenderer and a BoxCollider. With 3 unlocked, indices 0 to 2 are shown with the
		// parent sprite and collider off, and 3 to 11 are hidden with them on.
		for(int i=0; i<totalMissions;i++)
		{
			if(i<PlayerPrefs.GetInt(GameEnums.TotalUnlockedMissions))
			{
				print ("falos ...");
				AllLevels[i].SetActive(true);
				AllLevels[i].transform.parent.gameObject.GetComponent<SpriteRenderer>().enabled = false;
				AllLevels[i].transform.parent.gameObject.GetComponent<BoxCollider>().enabled = false;
			}
			else
			{
				print ("truee ...");
				AllLevels[i].transform.parent.gameObject.GetComponent<SpriteRenderer>().enabled = true;
				AllLevels[i].transform.parent.gameObject.GetComponent<BoxCollider>().enabled = true;
				AllLevels[i].SetActive(false);
			}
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
				// Names run from level1 to level12 while AllLevels is indexed from 0. The unlock
				// test is repeated here so a click on a locked name does nothing.
				for(int i=1; i<=totalMissions;i++)
				{
					if(hit.transform.name=="level"+i)
					{
						if( i <= PlayerPrefs.GetInt(GameEnums.TotalUnlockedMissions))
						{
							Loading.levelName="level"+i;
							Application.LoadLevel("Loading");
						}
					}
				}
				if(hit.transform.name == "homebtn")
				{
					Application.LoadLevel("MenuPage");
				}
				if(hit.transform.name == "moregames")
				{
					PromiseAdsManager.Instance.ShowMoreGamesNew();
					print ("moregame............");
				}
			}
			
		}
	}
}
