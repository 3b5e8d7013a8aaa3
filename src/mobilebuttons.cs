/*
 * Enables multi-touch at start and, when forMobile is set, reads the current touches each frame
 * without acting on them.
 */
using UnityEngine;

[System.Serializable]
public class mobilebuttons : MonoBehaviour
{
    public bool forMobile;
    public GUITexture focus;
    public GUITexture shoot;

		
    void Start()
    {

        Input.multiTouchEnabled = true;
    }
	
    void Update()
    {
        if (forMobile)
        {
            Touch[] touches = Input.touches;
        }
    }

    void Main()
    {
        GUI.Box(new Rect(10,10,100,90), "Loader Menu");
    }
}
