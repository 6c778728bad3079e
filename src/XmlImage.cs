/*
 * Shows a promotional image from the LoadAdsApp object's LoadXmlImage when a connection exists,
 * using the first or the end sprite and store id according to isFirst. Awake hides the object when
 * TestConnect reports no connection or the chosen sprite or id is missing. gotoLink destroys the
 * object and opens the Android market page for the chosen id.
 */
using UnityEngine;

public class XmlImage : MonoBehaviour
{
    public SpriteRenderer myXmlImage;
    public bool isFirst;
    TestConnect Testconnect;
    LoadXmlImage loadXmlImage;

    void Awake()
    {
        if (isFirst == true)
        {
            // Requires an object named LoadAdsApp carrying both LoadXmlImage and TestConnect when
            // Awake runs. These lookups and checks run once, so data loaded later is not picked
            // up.
            loadXmlImage = GameObject.Find("LoadAdsApp").GetComponent<LoadXmlImage>();
            Testconnect = GameObject.Find("LoadAdsApp").GetComponent<TestConnect>();
            if (!Testconnect.InternetConnect() || !Testconnect.Connected)
            {
                gameObject.SetActive(false);
            }

            if (Testconnect.Connected)
            {
                // String == is null-safe in C#, so comparing to string.Empty before null cannot
                // throw, and either an empty or a null id hides the image.
                if (loadXmlImage.mySprite == null
                    || loadXmlImage.GooglePlayId ==  string.Empty
                    || loadXmlImage.GooglePlayId == null )
                {
                    gameObject.SetActive(false);
                }
                else
                {
                    myXmlImage.sprite = loadXmlImage.mySprite;
                }
            }
        }
        else
        {
            loadXmlImage = GameObject.Find("LoadAdsApp").GetComponent<LoadXmlImage>();
            Testconnect = GameObject.Find("LoadAdsApp").GetComponent<TestConnect>();
            if (!Testconnect.InternetConnect() || !Testconnect.Connected)
            {
                gameObject.SetActive(false);
            }

            if (Testconnect.Connected)
            {
                if (loadXmlImage.mySpriteEnd == null
                    || loadXmlImage.GooglePlayIdEnd == string.Empty 
                    || loadXmlImage.GooglePlayIdEnd == null )
                {
                    gameObject.SetActive(false);
                }
                else
                {
                    myXmlImage.sprite = loadXmlImage.mySpriteEnd;
                }
            }
        }
    }

    void gotoLink()
    {
        if(isFirst == true)
        {
            if(loadXmlImage.mySprite != null
                     || loadXmlImage.GooglePlayId != string.Empty
                     || loadXmlImage.GooglePlayId != null )
            {
                // Destroy takes effect at the end of the frame, so OpenURL below still runs.
                Destroy(gameObject);
                Application.OpenURL("market://details?id=" + loadXmlImage.GooglePlayId);
            }
        }
        else
        {
            if(loadXmlImage.mySpriteEnd != null
                || loadXmlImage.GooglePlayIdEnd != string.Empty
                || loadXmlImage.GooglePlayIdEnd != null)
            {
                Destroy(gameObject);
                Application.OpenURL("market://details?id=" + loadXmlImage.GooglePlayIdEnd);
            }
        }

    }
    /// <summary>
    /// Removes the image without opening any link.
    /// </summary>
    void DestroyXmlImage()
    {
        Destroy(gameObject);
    }
	// Use this for initialization
	void Start ()
    {
	}
	
	// Update is called once per frame
	void Update ()
    {
	
	}
}
