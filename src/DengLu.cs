/*
 * Drives a login panel from a PlayerPrefs flag and forwards login requests to the current Android
 * activity. Start asks the activity to run Login. Update then shows or hides DengLuPanel each
 * frame from "denglu", which QQCallBack, LoginSetFalse and LoginSetTrue write.
 */
using UnityEngine;

public class DengLu : MonoBehaviour
{
    public int sceneindex;
    public GameObject DengLuPanel;
    // Start is called before the first frame update
    void Start()
    {
        Login();
    }

    // Update is called once per frame
    void Update()
    {
        // Because this is polled every frame, the stored flag wins over any other SetActive call
        // by the next frame. Values other than 0 and 1 leave the panel as it is.
        if (PlayerPrefs.GetInt("denglu") == 0)
        {
            DengLuPanel.SetActive(false);
        }
        if (PlayerPrefs.GetInt("denglu") == 1)
        {
            DengLuPanel.SetActive(true);
        }
    }
    
    public void QQCallBack()
    {
        // Clearing the flag matters: if it stayed 1, Update would reopen the panel on the next
        // frame.
        PlayerPrefs.SetInt("denglu", 0);
        DengLuPanel.SetActive(false);
    }
    public void QQdengLu()
    {
        Debug.Log("QQ登录");
        // Gets UnityPlayer.currentActivity and calls a no-argument Java method by name. This needs
        // an Android player.
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                jo.Call("QQdenglu");
            }
        }
    }

    public void WeiXindengLu()
    {
        Debug.Log("微信登录");
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                jo.Call("WeiXindenglu");
            }
        }
    }

    public void Login()
    {
        Debug.Log("登录方法接收");
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                jo.Call("Login");
            }
        }
    }

    /// <summary>
    /// Only writes the flag; the panel follows on the next Update.
    /// </summary>
    public void LoginSetFalse()
    {
        PlayerPrefs.SetInt("denglu",0);
    }
    
    public void LoginSetTrue()
    {
        PlayerPrefs.SetInt("denglu",1);
    }
}
