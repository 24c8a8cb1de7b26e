/*
 * Manages four purchasable chapters, each with a lock overlay and a buy panel. LockCoinClick hides
 * the level window and shows a chapter's buy panel. UnlockChapter reopens the window, closes that
 * panel and asks the Android activity to buy the chapter. The activity's reply to
 * UnlockChapter_CallBack removes the lock and stores the purchase, which Start reads back on the
 * next load.
 */
using UnityEngine;

public class UnlockLevel : MonoBehaviour
{
    public GameObject BuyPanel1, BuyPanel2, BuyPanel3, BuyPanel4;
    public GameObject Lock1, Lock2, Lock3, Lock4;
    public GameObject LevelWindow;

    public void UnlockChapter(int a)
    {
        LevelWindow.SetActive(true);
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                // The chapter number goes to Java as a string, which matches the string cases in
                // UnlockChapter_CallBack.
                jo.Call("AndroidBuy", "" + a);
            }
        }

        // The panel closes right after the request, before any purchase result arrives. Numbers
        // outside 1 to 4 still send the request but close no panel.
        switch (a)
        {
            case 1:
                BuyPanel1.SetActive(false);
                break;
            case 2:
                BuyPanel2.SetActive(false);
                break;
            case 3:
                BuyPanel3.SetActive(false);
                break;
            case 4:
                BuyPanel4.SetActive(false);
                break;
        }
    }

    // Start is called before the first frame update
    void Start()
    {
        // Keys default to 0, so a chapter that was never bought stays locked.
        if (PlayerPrefs.GetInt("buy1", 0) == 1)
        {
            Lock1.SetActive(false);
        }

        if (PlayerPrefs.GetInt("buy2", 0) == 1)
        {
            Lock2.SetActive(false);
        }

        if (PlayerPrefs.GetInt("buy3", 0) == 1)
        {
            Lock3.SetActive(false);
        }

        if (PlayerPrefs.GetInt("buy4", 0) == 1)
        {
            Lock4.SetActive(false);
        }
    }

    /// <summary>
    /// Only "1" to "4" change anything. Each case writes a fixed LevelUnlock value from 20 to 50
    /// and overwrites the earlier one. For example, buying chapter 4 and then chapter 3 leaves it
    /// at 40, not 50.
    /// </summary>
    public void UnlockChapter_CallBack(string str)
    {
        switch (str)
        {
            case "1":
                Lock1.SetActive(false);
                PlayerPrefs.SetInt("buy1", 1);
                PlayerPrefs.SetInt("LevelUnlock", 20);
                break;
            case "2":
                Lock2.SetActive(false);
                PlayerPrefs.SetInt("buy2", 1);
                PlayerPrefs.SetInt("LevelUnlock", 30);
                break;
            case "3":
                Lock3.SetActive(false);
                PlayerPrefs.SetInt("buy3", 1);
                PlayerPrefs.SetInt("LevelUnlock", 40);
                break;
            case "4":
                Lock4.SetActive(false);
                PlayerPrefs.SetInt("buy4", 1);
                PlayerPrefs.SetInt("LevelUnlock", 50);
                break;
        }
    }

    /// <summary>
    /// Hides the level window before showing the chosen buy panel. Any value other than 1 to 4 only
    /// hides the window.
    /// </summary>
    public void LockCoinClick(int a)
    {
        LevelWindow.SetActive(false);
        switch (a)
        {
            case 1:
                BuyPanel1.SetActive(true);
                break;
            case 2:
                BuyPanel2.SetActive(true);
                break;
            case 3:
                BuyPanel3.SetActive(true);
                break;
            case 4:
                BuyPanel4.SetActive(true);
                break;
        }
    }
}
