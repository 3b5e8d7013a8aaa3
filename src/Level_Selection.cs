/*
 * Draws a one-level-per-page picker on a 1024x768 canvas that OnGUI scales to the screen. The
 * static Main_Menu.missionNumber selects the page: pages 1 to 8 each show a brief and a play or
 * lock button, and page 9 shows "Coming Soon!". The arrows step the number and load the scene
 * "Level" plus it. Playing writes the level into the "SelectLevel" pref before loading "Game", and
 * click sounds go through a Sound object found in Start.
 */
using UnityEngine;

/* It Selects level that has been choosed from main menu! */
[System.Serializable]
public class Level_Selection : MonoBehaviour {
	
	// 1024 x 768 : iPad pro + Android
	float originalWidth = 1024; 
	float originalHeight = 768;
	
	private Vector3 scale;
	
	public Texture bgTexture;
	public Texture missionTexture;
	public Texture bgMapTexture;
	public GUIStyle unlockLevel;
	public GUIStyle lockLevel;
	
	private Sound sound;
	public AudioClip buttonSound;
	
	public GUIStyle previous;
	public GUIStyle next;
	public GUIStyle backButton;
	public GUIStyle labelTextStyle;
	
	// Use this for initialization
	void Start () {
		// Looked up once and may be null, so each sound call below is guarded by if(sound) and
		// plays the effect by sending the message name "Play_FxSound".
		sound = (Sound)FindObjectOfType(typeof(Sound));
		
		// Cleared so that reaching "Game" without pressing play leaves every level inactive in
		// Level_Handler.
		PlayerPrefs.SetInt("SelectLevel", 0);
	}
	
	void OnGUI () {

		// Screen.width is divided by a float, so 1280x800 gives (1.25, 1.0417, 1); every Rect
		// below is in design units.
		scale.x = Screen.width / originalWidth;
		scale.y = Screen.height / originalHeight;
		scale.z = 1;
		
		//Defines matrix scale
		Matrix4x4 svMat = GUI.matrix; 
		// The earlier matrix is saved in svMat and restored at the end, so GUI code that runs
		// after this one is not drawn with this scale.
		GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, scale);
		
		/* Draw the Background Texture! */
		GUI.DrawTexture(new Rect(0,0, originalWidth, originalHeight), bgTexture);
		GUI.DrawTexture(new Rect((originalWidth - 277)/ 2,70, 277, 76), missionTexture);		
		// The map panel sits at ((1024-696)/2, (768-270)/2) = (164, 249) and is 236 units tall.
		GUI.DrawTexture(new Rect((originalWidth - 696)/ 2,(originalHeight - 270)/ 2, 696, 236), bgMapTexture);
		
		//Choose previous mission
		if(Main_Menu.missionNumber > 1) {
			// Hidden on page 1. A click moves one page back, e.g. from 3 to 2, and loads scene
			// "Level2".
			if(GUI.Button(new Rect(50,310, 84, 104), "", previous)) {
				if(Main_Menu.missionNumber > 0) {
					// Play Song!
					if(PlayerPrefs.GetInt("FX") == 0) {
						// An FX value of 0, which is also what a missing key reads as, means
						// effects are on.
						if(sound) {
							sound.SendMessage("Play_FxSound");
						}
					}
					Loader();
					Main_Menu.missionNumber -= 1;
					Application.LoadLevel("Level" + Main_Menu.missionNumber);
				}
			}
		}
		
		/* Next Mission Button! */
		if(Main_Menu.missionNumber < 9) {
			// Drawn for pages below 9. At page 0 the button shows, but the inner range check
			// ignores the click; from page 8 it loads "Level9", the notice page.
			if(GUI.Button(new Rect(originalWidth - 150,310, 84, 104), "", next)) {
				if(Main_Menu.missionNumber > 0 && Main_Menu.missionNumber < 9) {
					// Play Song!
					if(PlayerPrefs.GetInt("FX") == 0) {
						if(sound) {
							sound.SendMessage("Play_FxSound");
						}
					}
					Loader();
					Main_Menu.missionNumber += 1;
					Application.LoadLevel("Level" + Main_Menu.missionNumber);
				}
			}
		}
		
		/* Choose Level One! */
		if(Main_Menu.missionNumber == 1) {
			// Page 1: level 1 has no unlock flag, so its play button is always drawn.
			GUI.Label(new Rect(180,305,100,100),"Your Objective is to Kill all", labelTextStyle); 
			GUI.Label(new Rect(180,345,100,100),"enemies before they move to the", labelTextStyle); 
			GUI.Label(new Rect(180,385,100,100),"next sector!", labelTextStyle); 
			
			/* Play Picture! */
			if(GUI.Button(new Rect(originalWidth - 168,695, 146, 67), "", unlockLevel))
			{
				// Written before LoadLevel so Level_Handler in "Game" reads it in Start; values
				// 1-8 map to its Levels[0]-[7].
				PlayerPrefs.SetInt("SelectLevel", 1);
				// Play Song!
				if(PlayerPrefs.GetInt("FX") == 0) {
				if(sound) {
				sound.SendMessage("Play_FxSound");
				}
				}
				Loader();
				Application.LoadLevel("Game");
			}
		
		} else if(Main_Menu.missionNumber == 2) { /* Choose Level Two! */
			GUI.Label(new Rect(180,315,100,100),"Clear out all enemies that appear", labelTextStyle); 
			GUI.Label(new Rect(180,365,100,100),"in this sector!", labelTextStyle); 
			
			// Pages 2-8 share this shape. A flag of exactly 1 draws the play button at (856, 695);
			// anything else, including a missing key read as 0, draws the lock button at (836,
			// 688). The lock button is 20 units wider and 10 taller and ends at the same right
			// edge, x 1002.
			if(PlayerPrefs.GetInt("Level_2") == 1) {
				if(GUI.Button(new Rect(originalWidth - 168,695, 146, 67), "", unlockLevel))
				{
					PlayerPrefs.SetInt("SelectLevel", 2);
					// Play Song!
					if(PlayerPrefs.GetInt("FX") == 0) {
						if(sound) {
							sound.SendMessage("Play_FxSound");
						}
					}
					Loader();
					Application.LoadLevel("Game");
				} 
			} else {
				// The lock button's body is empty, so a click changes no state.
				if(GUI.Button(new Rect(originalWidth - 188,688, 166, 77), "", lockLevel))
				{
					
				}
			} 
			
		} else if(Main_Menu.missionNumber == 3) { /* Choose Level Three! */
			GUI.Label(new Rect(180,315,100,100),"Stop the Enemies from moving to", labelTextStyle); 
			GUI.Label(new Rect(180,365,100,100),"the next sector!", labelTextStyle);
			
			if(PlayerPrefs.GetInt("Level_3") == 1) {
				if(GUI.Button(new Rect(originalWidth - 168,695, 146, 67), "", unlockLevel))
				{
					PlayerPrefs.SetInt("SelectLevel", 3);
					// Play Song!
					if(PlayerPrefs.GetInt("FX") == 0) {
						if(sound) {
							sound.SendMessage("Play_FxSound");
						}
					}
					Loader();
					Application.LoadLevel("Game");
				}
			}	else {
				if(GUI.Button(new Rect(originalWidth - 188,688, 166, 77), "", lockLevel))
				{
					
				}
			}
		} else if(Main_Menu.missionNumber == 4) { /* Choose Level Four! */			
			GUI.Label(new Rect(180,315,100,100),"eliminate all hostiles before they", labelTextStyle); 
			GUI.Label(new Rect(180,365,100,100),"escape!", labelTextStyle);

			if(PlayerPrefs.GetInt("Level_4") == 1) {
				if(GUI.Button(new Rect(originalWidth - 168,695, 146, 67), "", unlockLevel))
				{
					PlayerPrefs.SetInt("SelectLevel", 4);
					// Play Song!
					if(PlayerPrefs.GetInt("FX") == 0) {
						if(sound) {
							sound.SendMessage("Play_FxSound");
						}
					}
					
					Loader();
					Application.LoadLevel("Game");
				} 
			} else {
				if(GUI.Button(new Rect(originalWidth - 188,688, 166, 77), "", lockLevel))
				{}
			}
		} else if(Main_Menu.missionNumber == 5) {/* Choose Level Five! */
			GUI.Label(new Rect(180,315,100,100),"eliminate the first have of the ", labelTextStyle); 
			GUI.Label(new Rect(180,365,100,100)," enemy attack in all sector!", labelTextStyle); 
			
			if(PlayerPrefs.GetInt("Level_5") == 1) {
				if(GUI.Button(new Rect(originalWidth - 168,695, 146, 67), "", unlockLevel))
				{
					PlayerPrefs.SetInt("SelectLevel", 5);
					// Play Song!
					if(PlayerPrefs.GetInt("FX") == 0) {
						if(sound) {
							sound.SendMessage("Play_FxSound");
						}
					}
					
					Loader();
					Application.LoadLevel("Game");
				} 
			}	else {
				if(GUI.Button(new Rect(originalWidth - 188,688, 166, 77), "", lockLevel))
				{}
			}
		} else if(Main_Menu.missionNumber == 6) {/* Choose Level Six! */
			GUI.Label(new Rect(180,315,100,100),"Kill all the enemies that have", labelTextStyle); 
			GUI.Label(new Rect(180,365,100,100),"returned to all sectors!", labelTextStyle); 
			
			if(PlayerPrefs.GetInt("Level_6") == 1) {
				if(GUI.Button(new Rect(originalWidth - 168,695, 146, 67), "", unlockLevel))
				{
					PlayerPrefs.SetInt("SelectLevel", 6);
					// Play Song!
					if(PlayerPrefs.GetInt("FX") == 0) {
						if(sound) {
							sound.SendMessage("Play_FxSound");
						}
					}
					
					Loader();
					Application.LoadLevel("Game");
				}
			} else {
				if(GUI.Button(new Rect(originalWidth - 188,688, 166, 77), "", lockLevel))
				{}
			}
		} else if(Main_Menu.missionNumber == 7) {/* Choose Level Seven! */
			
			GUI.Label(new Rect(180,315,100,100),"Kill all the enemies that are", labelTextStyle); 
			GUI.Label(new Rect(180,365,100,100),"attacking you from each sector!", labelTextStyle); 
			
			if(PlayerPrefs.GetInt("Level_7") == 1) {
				if(GUI.Button(new Rect(originalWidth - 168,695, 146, 67), "", unlockLevel))
				{
					PlayerPrefs.SetInt("SelectLevel", 7);
					// Play Song!
					if(PlayerPrefs.GetInt("FX") == 0) {
						if(sound) {
							sound.SendMessage("Play_FxSound");
						}
					}
					
					Loader();
					Application.LoadLevel("Game");
				} 
			} else {
				if(GUI.Button(new Rect(originalWidth - 188,688, 166, 77), "", lockLevel))
				{}
			}
		} else if(Main_Menu.missionNumber == 8) {/* Choose Level Last! */
			
			GUI.Label(new Rect(180,315,100,100),"eliminate the final wave of hostile", labelTextStyle); 
			GUI.Label(new Rect(180,365,100,100),"from all sectors!", labelTextStyle);
			
			if(PlayerPrefs.GetInt("Level_8") == 1) {
				if(GUI.Button(new Rect(originalWidth - 168,695, 146, 67), "", unlockLevel))
				{
					PlayerPrefs.SetInt("SelectLevel", 8);
					// Play Song!
					if(PlayerPrefs.GetInt("FX") == 0) {
						if(sound) {
							sound.SendMessage("Play_FxSound");
						}
					}
					
					Loader();
					Application.LoadLevel("Game");
				} 
			} else {
				if(GUI.Button(new Rect(originalWidth - 188,688, 166, 77), "", lockLevel))
				{}
			}
		}
		
		// Page 9 has no level: it shows a notice and a lock button, and the previous arrow leads
		// back to "Level8". A number above 9 or below 0 matches no page, so only the background,
		// map, arrows and back are drawn.
		if(Main_Menu.missionNumber == 9) {
			GUI.Label(new Rect((originalWidth - 235)/2, (originalHeight - 60)/2, 100, 100), "Coming Soon!", labelTextStyle);
			if(GUI.Button(new Rect(originalWidth - 188,688, 166, 77), "", lockLevel))
			{}
		}
				
		/* Back Button For Playing Game! */
		
		if(GUI.Button(new Rect (15,695, 146, 67),"",backButton))	// gets the "backButton"
		{
			// Play Song!
			if(PlayerPrefs.GetInt("FX") == 0) {
				if(sound) {
				sound.SendMessage("Play_FxSound");
				}
			}
			// Back loads "mainmenu" from any page and leaves missionNumber unchanged.
			Loader();
			Application.LoadLevel("mainmenu");
		}
		
		GUI.matrix = svMat; // restore the GUI matrix
		
	}
	
	/// <summary>
	/// Starts the large busy spinner; every scene load in this class calls it right before
	/// Application.LoadLevel.
	/// </summary>
	public void Loader(){
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator();
	}
}
