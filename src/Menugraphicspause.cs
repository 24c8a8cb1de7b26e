/*
 * Drives a pause panel whose buttons set the graphics quality, resume or restart, confirm leaving
 * to the Loading scene, call methods on the Android activity, or open external pages. Update reads
 * the active quality level every frame and shows only the matching checkmark, so the checks also
 * follow quality changes made elsewhere.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Menugraphicspause : MonoBehaviour
{
	private void OnEnable()
	{
	}

	public void Low()
	{
		// Indices 0, 1 and 2 refer to the project's quality list; passing true also applies
		// expensive changes such as anti-aliasing immediately.
		QualitySettings.SetQualityLevel(0, true);
	}

	public void Medium()
	{
		QualitySettings.SetQualityLevel(1, true);
	}

	public void High()
	{
		QualitySettings.SetQualityLevel(2, true);
	}

	public void Sure()
	{
		noback.SetActive(true);
		main.SetActive(false);
	}

	/// <summary>
	/// Time.timeScale persists across scene loads, so it is restored to 1 before loading. The mode
	/// flags are cleared so the next run starts without them.
	/// </summary>
	public void Yes()
	{
		Time.timeScale = 1f;
		PlayerPrefs.SetInt("ExitMenu", 1);
		PlayerPrefs.SetInt("FREEMODE", 0);
		PlayerPrefs.SetInt("NonStopMode", 0);
		PlayerPrefs.SetInt("SurvivalMode", 0);
		SceneManager.LoadScene("Loading");
	}

	public void No()
	{
		noback.SetActive(false);
		main.SetActive(true);
	}

	public void Exit()
	{
		// Calls a method by name on the current Android activity; the using blocks release the
		// Java references, and this works only in an Android build.
		using (AndroidJavaClass androidJavaClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			using (AndroidJavaObject androidJavaObject = androidJavaClass.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				androidJavaObject.Call("U3DToAndroidExit");
			}
		}
	}

	public void NT()
	{
		using (AndroidJavaClass androidJavaClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			using (AndroidJavaObject androidJavaObject = androidJavaClass.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				androidJavaObject.Call("OPPONT");
			}
		}
	}

	public void Privacy()
	{
		Application.OpenURL("https://privacy.example/");
	}

	public void Rate()
	{
		Application.OpenURL("market://details?id=com.example.horrorgame");
	}

	public void More()
	{
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Sample+Studio");
	}

	public void Continue()
	{
		Time.timeScale = 1f;
		gameObject.SetActive(false);
	}

	public void Reset()
	{
		Time.timeScale = 1f;
		SceneManager.LoadScene(SceneManager.GetActiveScene().name);
	}

	/// <summary>
	/// A quality level other than 0, 1 or 2 matches no branch and leaves the checkmarks as they
	/// were.
	/// </summary>
	private void Update()
	{
		this.qualitylevel = QualitySettings.GetQualityLevel();
		if (this.qualitylevel == 0)
		{
			this.check1.SetActive(true);
			this.check2.SetActive(false);
			this.check3.SetActive(false);
		}
		if (this.qualitylevel == 1)
		{
			this.check1.SetActive(false);
			this.check2.SetActive(true);
			this.check3.SetActive(false);
		}
		if (this.qualitylevel == 2)
		{
			this.check1.SetActive(false);
			this.check2.SetActive(false);
			this.check3.SetActive(true);
		}
	}

	public int qualitylevel;

	public GameObject check1;

	public GameObject check2;

	public GameObject check3;

	public GameObject noback;

	public GameObject main;

	public GameObject admob;
}
