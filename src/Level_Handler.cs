/*
 * Start destroys any object tagged "Sound", then Handle_Levels activates only the Levels entry
 * chosen by the "SelectLevel" pref.
 */
using UnityEngine;

//For Loading Game Levels Dynamically
[System.Serializable]
public class Level_Handler : MonoBehaviour {
	
	public bool IsInstantiated;
	public GameObject[] Levels;
	private GameObject sound;
	
	// Use this for initialization
	void Start () {
		
		IsInstantiated = false;
		sound = GameObject.FindGameObjectWithTag ("Sound");
		if (sound)
		Destroy (sound);
		
		Handle_Levels();
		
	}
	
	public void Handle_Levels() {
		
		for(int i = 0; i < 8; i++) {
			// SelectLevel 3 matches i = 2 and 0 matches none; Levels needs at least 8 entries.
			if(PlayerPrefs.GetInt("SelectLevel")-1 == i) {
			Levels[i].SetActive(true);
		} else {
			Levels[i].SetActive(false);
		  }
		}
	}
}
