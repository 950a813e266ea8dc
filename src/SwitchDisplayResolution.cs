/*
 * Public methods switch the screen between fixed fullscreen and windowed resolutions and show or
 * hide the resolution panel.
 */
using UnityEngine;

public class SwitchDisplayResolution : MonoBehaviour
{
    public GameObject resPanel;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void Full1080()
    {
        Screen.SetResolution(1920, 1080, true);
    }

    public void Full900()
    {
        Screen.SetResolution(1600, 900, true);
    }

    public void Full768()
    {
        Screen.SetResolution(1366, 768, true);
    }

    public void FullUltrawide()
    {
        Screen.SetResolution(2560, 1080, true);
    }

    public void Windowed1080x500()
    {
        // Fullscreen is turned off first, then the windowed size is applied with the fullscreen
        // flag false.
        Screen.fullScreen = false;
        Screen.SetResolution(1080, 500, false);
    }

    public void Windowed900x600()
    {
        Screen.fullScreen = false;
        Screen.SetResolution(900, 600, false);
    }

    public void Windowed970x500()
    {
        Screen.fullScreen = false;
        Screen.SetResolution(970, 500, false);
    }

    /// <summary>
    /// True shows the resolution panel and false hides it.
    /// </summary>
    public void enableResPanel(bool isEnable)
    {
        resPanel.SetActive(isEnable);
    }
}
