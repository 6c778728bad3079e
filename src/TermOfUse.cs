using UnityEngine;

public class TermOfUse : MonoBehaviour {

    public enum NPT
    {
        VALLETO = 0,
    }

    public NPT npt;

	// Use this for initialization
	void Awake () {

	}
	
	// Update is called once per frame
	void Update () {

    }

    /// <summary>
    /// Only the VALLETO value opens a page.
    /// </summary>
    public void OpenLinkHome()
    {
        switch (npt)
        {
            case NPT.VALLETO:
                Application.OpenURL("http://www.veldevik.net/privacy/"); 
                break;
        }
    }

    /// <summary>
    /// Loads the scene by name; it must be in the build settings.
    /// </summary>
    public void PressOK()
    {
        Application.LoadLevel("HomeLoading");
    }

    /// <summary>
    /// Hides the popup but keeps it alive for reuse, unlike DestroyPopup.
    /// </summary>
    public void ClosePopup()
    {
        gameObject.SetActive(false);
    }

    public void DestroyPopup()
    {
        Destroy(gameObject);
    }
}
