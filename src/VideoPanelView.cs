using UnityEngine;
using UnityEngine.UI;

public class VideoPanelView : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void ShowVideo()
    {
        // The panel is hidden before the native call, so it stays closed even if the call throws.
        this.gameObject.SetActive(false);
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                jo.Call("ShowVideoBegin");
            }
        }
    }

    public void ClosePanel()
    {
        this.gameObject.SetActive(false);
    }
}
