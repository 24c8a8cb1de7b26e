using UnityEngine;

/// <summary>
/// Passes the menu's ad and link buttons on to the Android activity's methods of the same name.
/// </summary>
public class AndroidTool : MonoBehaviour
{
    public static AndroidTool single;

    void Awake()
    {
        single = this;
    }

    public void Ad2Func()
    {
        CallActivity("Ad2Func");
    }

    public void MoreGame()
    {
        CallActivity("MoreGame");
    }

    public void KeFu()
    {
        CallActivity("KeFu");
    }

    public void YinSi()
    {
        CallActivity("YinSi");
    }

    void CallActivity(string method)
    {
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                jo.Call(method);
            }
        }
    }
}
