/*
 * Draws a two-mission level picker in immediate-mode GUI on a fixed 1024x768 canvas that OnGUI
 * scales to the real screen each frame. The static Main_Menu.missionNumber picks which mission
 * page is drawn. The previous/next arrows step that number and load the scene named "Level" plus
 * it. Each level row is playable or locked by its saved "Level_N" flag, and picking one writes
 * "SelectLevel" before loading "Game".
 */
using UnityEngine;

/* It Selects level that has been choosed from main menu! */
[System.Serializable]
public class LevelSelection : MonoBehaviour {
	
	// 1024 x 768 : iPad pro + Android
	float originalWidth = 1024; 
	float originalHeight = 768;
	
	/// <summary>
	/// Per-axis stretch from the 1024x768 design size to the screen, rebuilt each OnGUI call; a
	/// 1920x1080 screen gives (1.875, 1.40625, 1), so aspect ratio is not kept.
	/// </summary>
	private Vector3 scale;
	
	public Texture bgTexture;
	public Texture mission01Texture;
	public Texture mission02Texture;
	public Texture bgMap01Texture;
	public Texture bgMap02Texture;
	
	public GUIStyle unlockLevel1;
	public GUIStyle unlockLevel2;
	public GUIStyle unlockLevel3;
	public GUIStyle unlockLevel4;
	public GUIStyle unlockLevel5;
	public GUIStyle unlockLevel6;
	public GUIStyle unlockLevel7;
	public GUIStyle unlockLevel8;
	
	public GUIStyle lockLevel1;
	public GUIStyle lockLevel2;
	public GUIStyle lockLevel3;
	public GUIStyle lockLevel4;
	public GUIStyle lockLevel5;
	public GUIStyle lockLevel6;
	public GUIStyle lockLevel7;
	public GUIStyle lockLevel8;
	
	private Sound sound;
	public AudioClip buttonSound;
	
	public GUIStyle previous;
	public GUIStyle next;
	public GUIStyle backButton;
	public GUIStyle textstyle;
	public GUIStyle labelTextStyle;
	
	
	
	// Use this for initialization
	void Start () {
		
		// Resets the choice to 0 so Level_Handler, which matches SelectLevel-1 against indices
		// 0-7, activates no level unless a button below writes 1-8 first.
		PlayerPrefs.SetInt("SelectLevel", 0);
		
	}
	
	void OnGUI () {

		scale.x = Screen.width / originalWidth;
		scale.y = Screen.height / originalHeight;
		scale.z = 1;
		
		//Defines matrix scale
		Matrix4x4 svMat = GUI.matrix; 
		GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, scale);
		
		/* Draw the Background Texture! */
		GUI.DrawTexture(new Rect(0,0,originalWidth, originalHeight), bgTexture);
		
		//Choose perivous mission
		if( Main_Menu.missionNumber > 1) {
			// Shown from mission 2 on; a click steps missionNumber down and loads the scene named
			// "Level" plus the new number, e.g. 2 becomes 1 and loads "Level1".
			if(GUI.Button(new Rect(50,310, 84, 104), "", previous)) {
				if(Main_Menu.missionNumber > 0) {
					// Play Song!
					if(PlayerPrefs.GetInt("FX") == 0) {
					// PlayerPrefs.GetInt returns 0 for a missing key, so the click sound plays
					// unless "FX" was saved non-zero; this needs an AudioSource on the same
					// GameObject.
					GetComponent<AudioSource>().PlayOneShot(buttonSound);
					}
					Loader();
					Main_Menu.missionNumber -= 1;
					Application.LoadLevel("Level" + Main_Menu.missionNumber);
				}
			}
		}

		// Next is drawn only below 3, so from mission 2 it loads "Level3", the page that shows
		// only "Coming Soon!".
		if( Main_Menu.missionNumber < 3)
		{
			/* Next MissionButton Generation ! */
			if(GUI.Button(new Rect(originalWidth - 150,310, 84, 104), "", next))
			{
				if(Main_Menu.missionNumber > 0 && Main_Menu.missionNumber < 3) {
					// Play Song!
					if(PlayerPrefs.GetInt("FX") == 0) {
						GetComponent<AudioSource>().PlayOneShot(buttonSound);
					}
					Loader();
					Main_Menu.missionNumber += 1;
					Application.LoadLevel("Level" + Main_Menu.missionNumber);
				}
			}
		}

		// Mission 1 page: the title strip is centred at x = (1024-277)/2 = 373.5, and the 696x496
		// map is centred at ((1024-696)/2, (768-496)/2) = (164, 136).
		if(Main_Menu.missionNumber == 1) {
			
			GUI.DrawTexture(new Rect((originalWidth-277)/ 2,60,277, 76), mission01Texture);		
			GUI.DrawTexture(new Rect((originalWidth-696)/ 2,(originalHeight - 496)/ 2,696, 496), bgMap01Texture);
		
		
		// Level 1 has no flag check, so it is always playable. Rows sit at y 144, 264, 384 and
		// 504, one 120-unit row each, centred at x = (1024-680)/2 = 172.
		if(GUI.Button(new Rect((originalWidth-680)/ 2,144,680, 120), "", unlockLevel1))
		{
			// SelectLevel must be written before the scene load so that Level_Handler in "Game"
			// reads this level in its Start.
			PlayerPrefs.SetInt("SelectLevel", 1);
			if(PlayerPrefs.GetInt("FX") == 0) {
			GetComponent<AudioSource>().PlayOneShot(buttonSound);
			}
			Loader();
			Application.LoadLevel("Game");
		
		}
			// A row is playable only when its flag is exactly 1, and the lock block below draws
			// only when it is exactly 0; any other stored value shows neither button.
			if(PlayerPrefs.GetInt("Level_2") == 1) {
		if(GUI.Button(new Rect((originalWidth-682)/ 2,264,680, 120), "", unlockLevel2))
		{
				PlayerPrefs.SetInt("SelectLevel", 2);
				// Play Song!
				if(PlayerPrefs.GetInt("FX") == 0) {
				GetComponent<AudioSource>().PlayOneShot(buttonSound);
				}
				Loader();
				Application.LoadLevel("Game");		}
			}
			
			if(PlayerPrefs.GetInt("Level_3") == 1) {
		if(GUI.Button(new Rect((originalWidth-678)/ 2,384,680, 120), "", unlockLevel3))
		{
				PlayerPrefs.SetInt("SelectLevel", 3);
				// Play Song!
				if(PlayerPrefs.GetInt("FX") == 0) {
				GetComponent<AudioSource>().PlayOneShot(buttonSound);
				}
				Loader();
				Application.LoadLevel("Game");		}
			}
			
			if(PlayerPrefs.GetInt("Level_4") == 1) {
		if(GUI.Button(new Rect((originalWidth-682)/ 2,504,680, 120), "", unlockLevel4))
		{
				PlayerPrefs.SetInt("SelectLevel", 4);
				// Play Song!
				if(PlayerPrefs.GetInt("FX") == 0) {
				GetComponent<AudioSource>().PlayOneShot(buttonSound);
				}
				Loader();
				Application.LoadLevel("Game");		}
			}
		}
			
		/* Mission Two Draw and GUI Buttons! */
		if(Main_Menu.missionNumber == 2) {
			GUI.DrawTexture(new Rect((originalWidth-277)/ 2,60,277, 76), mission02Texture);		
			GUI.DrawTexture(new Rect((originalWidth-696)/ 2,(originalHeight - 496)/ 2,696, 496), bgMap02Texture);
			
			if(PlayerPrefs.GetInt("Level_5") == 1) {
		if(GUI.Button(new Rect((originalWidth-680)/ 2,144,680, 120), "", unlockLevel5))
		{
				PlayerPrefs.SetInt("SelectLevel", 5);
				// Play Song!
				if(PlayerPrefs.GetInt("FX") == 0) {
				GetComponent<AudioSource>().PlayOneShot(buttonSound);
				}
				Loader();
				Application.LoadLevel("Game");		}
			}
		
			if(PlayerPrefs.GetInt("Level_6") == 1) {
		if(GUI.Button(new Rect((originalWidth-682)/ 2,264,680, 120), "", unlockLevel6))
		{
				PlayerPrefs.SetInt("SelectLevel", 6);
				// Play Song!
				if(PlayerPrefs.GetInt("FX") == 0) {
				GetComponent<AudioSource>().PlayOneShot(buttonSound);
				}
				Loader();
				Application.LoadLevel("Game");		}
			}
			
			if(PlayerPrefs.GetInt("Level_7") == 1) {
		if(GUI.Button(new Rect((originalWidth-678)/ 2,384,680, 120), "", unlockLevel7))
		{
				PlayerPrefs.SetInt("SelectLevel", 7);
				// Play Song!
				if(PlayerPrefs.GetInt("FX") == 0) {
				GetComponent<AudioSource>().PlayOneShot(buttonSound);
				}
				Loader();
				Application.LoadLevel("Game");		}
			}
			
			if(PlayerPrefs.GetInt("Level_8") == 1) {
		if(GUI.Button(new Rect((originalWidth-682)/ 2,504,680, 120), "", unlockLevel8))
		{
				PlayerPrefs.SetInt("SelectLevel", 8);
				// Play Song!
				if(PlayerPrefs.GetInt("FX") == 0) {
				GetComponent<AudioSource>().PlayOneShot(buttonSound);
				}
				Loader();
				Application.LoadLevel("Game");		}
			}
		}
		
		/* Disable To Playing Next Mission By 1st Mission ! */
		if(Main_Menu.missionNumber == 1) {
			if(PlayerPrefs.GetInt("Level_2") == 0) {
		if(GUI.Button(new Rect((originalWidth-682)/ 2,264,680, 120), "", lockLevel2))
		{		}
			}
			
			if(PlayerPrefs.GetInt("Level_3") == 0) {
		if(GUI.Button(new Rect((originalWidth-678)/ 2,384,680, 120), "", lockLevel3))
		{		}
			}
			
			if(PlayerPrefs.GetInt("Level_4") == 0) {
		if(GUI.Button(new Rect((originalWidth-682)/ 2,504,680, 120), "", lockLevel4))
		{		}
			}
		}
		
		/* Disable To Playing Next Mission By 2nd Mission ! */
		if(Main_Menu.missionNumber == 2) {
			if(PlayerPrefs.GetInt("Level_5") == 0) {
		if(GUI.Button(new Rect((originalWidth-680)/ 2,144,680, 120), "", lockLevel5))
		{		}
			}
		
			if(PlayerPrefs.GetInt("Level_6") == 0) {
		if(GUI.Button(new Rect((originalWidth-682)/ 2,264,680, 120), "", lockLevel6))
		{		}
			}
			
			if(PlayerPrefs.GetInt("Level_7") == 0) {
		if(GUI.Button(new Rect((originalWidth-678)/ 2,384,680, 120), "", lockLevel7))
		{		}
			}
			
			if(PlayerPrefs.GetInt("Level_8") == 0) {
		if(GUI.Button(new Rect((originalWidth-682)/ 2,504,680, 120), "", lockLevel8))
		{		}
			}
		}
		// Briefs are drawn over the rows at y 200, 320, 440 and 560, which is 56 units into each
		// 120-unit row.
		if(Main_Menu.missionNumber == 1) {
			
			GUI.Label(new Rect(180,200,100,100),"Stop Enemies to entry into 2nd Sniper\nArea!", labelTextStyle); 
			GUI.Label(new Rect(180,320,100,100),"Don't Let them go toward 3rd Region\nOf City!", labelTextStyle); 
			GUI.Label(new Rect(230,440,100,100),"Kill them All Before they Move to \n4th Region ...", labelTextStyle); 
			GUI.Label(new Rect(180,560,100,100),"Enemies Are Progessing toward next\nTown of your City Shoot them Out!", labelTextStyle); 
			
		}
		
		if(Main_Menu.missionNumber == 2) {
			
			GUI.Label(new Rect(180,200,100,100),"Stop Enemies to entry into 2nd Sniper\nArea!", labelTextStyle); 
			GUI.Label(new Rect(180,320,100,100),"Don't Let them go toward 3rd Region\nOf City!", labelTextStyle); 
			GUI.Label(new Rect(230,440,100,100),"Kill them All Before they Move to \n4th Region ...", labelTextStyle); 
			GUI.Label(new Rect(180,560,100,100),"Enemies Are Progessing toward next\nTown of your City Shoot them Out!", labelTextStyle); 
			
		}
		
		if(Main_Menu.missionNumber == 3) {
			GUI.Label(new Rect((originalWidth - 300)/2, (originalHeight - 120)/2, 100, 100), "Coming Soon!", textstyle);
		}
				
		/* Back Button For Playing Game! */
		
		if(GUI.Button(new Rect (15,695, 146, 67),"",backButton))	// gets the "backButton"
		{
			// Play Song!
			if(PlayerPrefs.GetInt("FX") == 0) {
			GetComponent<AudioSource>().PlayOneShot(buttonSound);
			}
			
			Loader();
			Application.LoadLevel("mainmenu");
		}
		
		GUI.matrix = svMat; // restore the GUI matrix
		
	}

	
	/// <summary>
	/// Starts the large busy spinner; every scene load in this class calls it just before
	/// Application.LoadLevel.
	/// </summary>
	public void Loader(){
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator();
	}
	
}
