/*
 * Keeps one audio object across scenes that plays looping background music and a one-shot button
 * clip. Awake keeps a single instance and Start builds both AudioSources. Other scripts trigger
 * playback by method name, and each clip plays only while its PlayerPrefs flag is 0.
 */
using UnityEngine;

[System.Serializable]
public class Sound : MonoBehaviour
{ 

    public AudioClip backGround_Music;
    public AudioClip button_Sound;

    private AudioSource backGround, button;

    [System.NonSerialized]
    static Sound instance;
    float originalWidth = 1024f;		
    float originalHeight = 768;
    Vector3 scale;

    public static Sound GetInstance()
    {
        return instance;
    }

    public virtual void Awake()
    {

        // A second copy, for example one from reloading the menu scene, destroys its whole
        // GameObject so the first instance keeps playing.
        if ((instance != null) && (instance != this))
        {
            Destroy (this.gameObject);
        } 
        else
        {
            instance = this;
            DontDestroyOnLoad (this.gameObject);
        }
    }

    void Start()
    {
        Set_BackGround();
        Set_Audio();
    }

    void Update()
    {

    }

    public virtual void Set_BackGround()
    {
			
        // The music source is created here only when Music is 0, and Play_BackGround and
        // Stop_Background rely on that having happened.
        if (PlayerPrefs.GetInt("Music") == 0) 
        {
            if (backGround == null)
                backGround = (AudioSource)gameObject.AddComponent(typeof(AudioSource));
            backGround.loop = true;
            backGround.clip = backGround_Music;
            backGround.volume = 1;
					
            if (PlayerPrefs.GetInt("BackSound") == 0)
                backGround.Play();
        }
    }

    void OnGUI()
    {

        scale.x = Screen.width / originalWidth; // calculate hor scale
        scale.y = Screen.height / originalHeight; // calculate vert scale
        scale.z = 1;
        var svMat = GUI.matrix; // save current matrix
                                // substitute matrix - only scale is altered from standard
        GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);
        GUI.matrix = svMat; // restore matrix

    }

	public virtual void Play_BackGround()
	{
		backGround.Play();
	}
	
	public virtual void Stop_Background()
	{
		backGround.Stop();
	}
	
	public virtual void Set_Audio()
	{
		// Adds a new AudioSource on every call, separate from the music source.
		button = (AudioSource)gameObject.AddComponent(typeof(AudioSource));
		button.loop = false;
		button.clip = button_Sound;
		button.volume = .5f;
	}
	
	public virtual void Play_FxSound()
	{
		if (PlayerPrefs.GetInt("FX") == 0)
			button.Play();
	}
}
