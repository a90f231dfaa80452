using UnityEngine;

public class Loading : MonoBehaviour {

	public static string levelName;

	// Use this for initialization
	void Start () {
		Application.LoadLevel(levelName);
	}
}
