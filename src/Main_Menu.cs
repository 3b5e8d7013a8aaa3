/*
 * Runs the title screen. Each frame Update advances five slide offsets in turn, and OnGUI draws
 * the background, logo and buttons in 1024x768 design coordinates, moving each button up by its
 * offset. The buttons load a level, toggle the music and effect flags stored in PlayerPrefs, or
 * open store pages. Sound is driven through the object found at Start by sending it method names
 * as strings, so that object must be in the scene.
 */
using UnityEngine;

[System.Serializable]
public class Main_Menu : MonoBehaviour
{
    /// <summary>
    /// Design resolution. OnGUI divides the screen size by these, so at 2048x1536 the scale is
    /// (2,2) and a button at x=780 lands at 1560.
    /// </summary>
    private float originalWidth = 1024;		
    private float originalHeight = 768;
    private Vector3 scale;
    private Sound sound;
    public Texture2D bgStyle;
    public GUIStyle playStyle;
    public GUIStyle musicOnStyle;
    public GUIStyle musicOffStyle;
    public GUIStyle soundOnStyle;
    public GUIStyle soundOffStyle;
    public GUIStyle rateStyle;
    public GUIStyle moreStyle;
    public Texture2D logo;
    [System.NonSerialized]
    public static int missionNumber;
    [System.NonSerialized]
    public static int TOTAL_LEVELS;






    public int setPref;
    /// <summary>
    /// These are upward slide offsets in pixels, subtracted from each button's resting y, and
    /// ButtonsAnimation raises them one after another.
    /// </summary>
    private int playAnim;

    private int soundAnim;
   
    private int musicAnim;
    
    private int rateAnim;
    
    private int moreAnim;

    void Start()
    {
        // Time.deltaTime is scaled by timeScale, so resetting it to 1 keeps ButtonsAnimation
        // moving.
        Time.timeScale = 1.0f;
        missionNumber = 1;
        TOTAL_LEVELS = 5;
        // The SendMessage calls on this object name Sound methods by string, so renaming one of
        // them breaks these calls without a compile error.
        sound = (Sound) GameObject.FindObjectOfType(typeof(Sound));
        PlayerPrefs.SetInt("SelectLevel", 0);
    }

    void Update()
    {
        ButtonsAnimation();
    }

    void OnGUI()
    {


        scale.x = Screen.width/originalWidth; // calculate hor scale
        scale.y = Screen.height/originalHeight; // calculate vert scale
        scale.z = 1;
        var svMat = GUI.matrix; // save current matrix
        // substitute matrix - only scale is altered from standard
        GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);

        GUI.DrawTexture(new Rect(0, originalHeight - 121, originalWidth, 121), bgStyle);
        GUI.DrawTexture(new Rect(0, 70, 732, 174), logo);
			
        // The button starts at y=875, below the 768 design height, and rises to 675 once playAnim
        // is capped at 200.
        if (GUI.Button(new Rect(45, 875 - playAnim, 230, 95), string.Empty, playStyle))
        {
            sound.SendMessage("Play_FxSound");
            Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
            Handheld.StartActivityIndicator();
            Application.LoadLevel("Level1"); 
        }
			
        // For both Music and FX, a value of 0 means on, as in Sound. So Music==1 shows the
        // off-state button, and clicking it turns music on.
        if (PlayerPrefs.GetInt("Music") == 1 && GUI.Button(new Rect(780, 945 - musicAnim, 86, 71), string.Empty, musicOffStyle))
        {
            PlayerPrefs.SetInt("Music", 0);
            sound.SendMessage("Set_BackGround");
            sound.SendMessage("Play_FxSound");
        }  
		
        if (PlayerPrefs.GetInt("Music") == 0 && GUI.Button(new Rect(780, 945 - musicAnim, 86, 71), string.Empty, musicOnStyle))
        {
            audio.Stop();
            PlayerPrefs.SetInt("Music", 1);
            sound.SendMessage("Stop_Background");
            sound.SendMessage("Play_FxSound");
        }

        if (PlayerPrefs.GetInt("FX") == 1 && GUI.Button(new Rect(880, 945 - soundAnim, 86, 71), string.Empty, soundOffStyle)) 
        {
            PlayerPrefs.SetInt("FX", 0);
            sound.SendMessage("Play_FxSound");
        }
			
        if (PlayerPrefs.GetInt("FX") == 0 && GUI.Button(new Rect(880, 945 - soundAnim, 86, 71), string.Empty, soundOnStyle)) 
        {
            PlayerPrefs.SetInt("FX", 1);
        }
			
        // The button rests at 945-250=695 when its offset is capped, and the rate, music and sound
        // buttons use the same formula.
        if (GUI.Button(new Rect(320, 945 - moreAnim, 188, 70), string.Empty, moreStyle)) 
        {
            sound.SendMessage("Play_FxSound");
            Application.OpenURL("https://play.google.com/store/apps/developer?id=Example%20Studio&hl=en");
        }
			
        if (GUI.Button(new Rect(550, 945 - rateAnim, 188, 70), string.Empty, rateStyle)) 
        {
            sound.SendMessage("Play_FxSound");
            Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.sniper.game");
        } 

        GUI.matrix = svMat; // restore matrix
    }

    /// <summary>
    /// Writes the same value to the seven keys Level_2 through Level_8.
    /// </summary>
    public virtual void SetPreferences(int setPref)
    {

        for (int i = 2; i <= 8; i++) 
        {
            PlayerPrefs.SetInt("Level_" + i, setPref);
        }
    }

    /// <summary>
    /// An offset grows only after the previous one reaches its exact cap. A step that overshoots,
    /// for example 198 to 204, is clamped on the next frame, which then lets the next offset start.
    /// Each step is truncated to whole pixels, so at 60 fps playAnim gains 6 and the others gain
    /// 10.
    /// </summary>
    public virtual void ButtonsAnimation()
    {
        if (playAnim < 200)
            playAnim = (int) (playAnim + 400 * Time.deltaTime);
        else
            playAnim = 200;

        if (playAnim == 200)
            if (moreAnim < 250)
                moreAnim = (int) (moreAnim + 600 * Time.deltaTime);
            else 
                moreAnim = 250;

        if (moreAnim == 250)
            if (rateAnim < 250)
                rateAnim = (int) (rateAnim + 600 * Time.deltaTime);
            else 
                rateAnim = 250;

        if (rateAnim == 250)
            if (musicAnim < 250)
                musicAnim = (int) (musicAnim + 600 * Time.deltaTime);
            else 
                musicAnim = 250;

        if (musicAnim == 250)
            if (soundAnim < 250)
                soundAnim = (int) (soundAnim + 600 * Time.deltaTime);
            else 
                soundAnim = 250;
    }
}
