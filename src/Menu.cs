/*
 * Handles menu button callbacks by writing settings into PlayerPrefs and then loading a scene, so
 * the chosen map, level and mode reach later scenes only through those stored keys. Map buttons
 * store a map index from 0 to 4 and load that map's level-select scene. Level buttons store a
 * level number and load the Loading scene. Mode buttons set flags or toggle them. Start clears the
 * per-session mode flags each time this component starts, and Update copies stored values into
 * public fields every frame.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

public class Menu : MonoBehaviour
{
	/// <summary>
	/// Hides MoreGameButton, which must be assigned in the scene or SetActive throws.
	/// </summary>
	public void GetNum_CallBack()
	{
		MoreGameButton.SetActive(false);
	}

	private void Start()
	{
        // Clears the mode and selection flags whenever the menu starts, so a mode chosen earlier
        // does not carry into the next game. For example, NonStopMode set to 1 by NonStop goes
        // back to 0 here.
        PlayerPrefs.SetInt("EndLevel", 0);
		PlayerPrefs.SetInt("FREEMODE", 0);
		PlayerPrefs.SetInt("NonStopMode", 0);
		PlayerPrefs.SetInt("SurvivalMode", 0);
		PlayerPrefs.SetInt("Grannynumber", 0);
		PlayerPrefs.SetInt("Easy1", 0);
		PlayerPrefs.SetInt("Robot1", 0);
		PlayerPrefs.SetInt("Granny1", 0);
		// GetInt returns 0 for a key that was never saved, so this branch runs only until FirstRun
		// is written as 1. On the first launch LevelUnlock starts at 1 and Easy at 0, and later
		// launches keep their saved values.
		if (PlayerPrefs.GetInt("FirstRun") == 0)
		{
			PlayerPrefs.SetInt("LevelUnlock", 1);
			PlayerPrefs.SetInt("FirstRun", 1);
			PlayerPrefs.SetInt("Easy", 0);
		}
	}

	/// <summary>
	/// Each map button runs the same steps: the AndroidTool call, reset EndLevel and ExitMenu,
	/// store the map index, then load that map's scene. The pairing is 0 Levels, 1 Level2, 2
	/// Level3, 3 Level4 and 4 Level5. BackLevels relies on the same pairing, so the two must change
	/// together.
	/// </summary>
	public void House()
	{
		AndroidTool.single.Ad2Func();
        PlayerPrefs.SetInt("EndLevel", 0);
        PlayerPrefs.SetInt("ExitMenu", 0);
		PlayerPrefs.SetInt("Map", 0);
		SceneManager.LoadScene("Levels");
	}

	public void Office()
	{
		AndroidTool.single.Ad2Func();
        PlayerPrefs.SetInt("EndLevel", 0);
        PlayerPrefs.SetInt("ExitMenu", 0);
		PlayerPrefs.SetInt("Map", 1);
		SceneManager.LoadScene("Level2");
	}

	public void Supermarket()
	{
		AndroidTool.single.Ad2Func();
        PlayerPrefs.SetInt("EndLevel", 0);
        PlayerPrefs.SetInt("ExitMenu", 0);
		PlayerPrefs.SetInt("Map", 2);
		SceneManager.LoadScene("Level3");
	}

	public void PizzaHouse()
	{
		AndroidTool.single.Ad2Func();
        PlayerPrefs.SetInt("EndLevel", 0);
        PlayerPrefs.SetInt("ExitMenu", 0);
		PlayerPrefs.SetInt("Map", 3);
		SceneManager.LoadScene("Level4");
	}

	public void aMuseum()
	{
		AndroidTool.single.Ad2Func();
		PlayerPrefs.SetInt("EndLevel", 0);
		PlayerPrefs.SetInt("ExitMenu", 0);
		PlayerPrefs.SetInt("Map", 4);
		SceneManager.LoadScene("Level5");
	}

	public void Menu1()
	{
		AndroidTool.single.Ad2Func();
		SceneManager.LoadScene("Menu");
	}

	/// <summary>
	/// Starts a run without choosing a map or level. Level is fixed at 1 and NonStopMode is set to
	/// 1, which Start later resets to 0.
	/// </summary>
	public void NonStop()
	{
		PlayerPrefs.SetInt("Level", 1);
		PlayerPrefs.SetInt("ExitMenu", 0);
        PlayerPrefs.SetInt("EndLevel", 0);
        PlayerPrefs.SetInt("NonStopMode", 1);
		// The integer overload of Random.Range excludes its upper bound, so this picks 0 to 4,
		// exactly the map indices BackLevels handles.
		PlayerPrefs.SetInt("Map", Random.Range(0, 5));
		SceneManager.LoadScene("Loading");
	}

	/// <summary>
	/// Works like NonStop but sets SurvivalMode and the Easy1, Robot1 and Granny1 flags to 1; Start
	/// clears all four again.
	/// </summary>
	public void aSurvivalMode()
	{
		PlayerPrefs.SetInt("Level", 1);
		PlayerPrefs.SetInt("ExitMenu", 0);
        PlayerPrefs.SetInt("EndLevel", 0);
        PlayerPrefs.SetInt("SurvivalMode", 1);
		PlayerPrefs.SetInt("Easy1", 1);
		PlayerPrefs.SetInt("Robot1", 1);
		PlayerPrefs.SetInt("Granny1", 1);
		PlayerPrefs.SetInt("Map", Random.Range(0, 5));
		SceneManager.LoadScene("Loading");
	}

	/// <summary>
	/// Toggles the Easy flag: a stored 1 becomes 0, and anything else, including a never-saved key
	/// read as 0, becomes 1. aGrannyMode and aRobotMode toggle Granny and Robot the same way.
	/// </summary>
	public void EasyMode()
	{
		if (PlayerPrefs.GetInt("Easy") == 1)
		{
			PlayerPrefs.SetInt("Easy", 0);
			return;
		}
		PlayerPrefs.SetInt("Easy", 1);
	}

	public void aGrannyMode()
	{
		if (PlayerPrefs.GetInt("Granny") == 1)
		{
			PlayerPrefs.SetInt("Granny", 0);
			return;
		}
		PlayerPrefs.SetInt("Granny", 1);
	}

	public void aRobotMode()
	{
		if (PlayerPrefs.GetInt("Robot") == 1)
		{
			PlayerPrefs.SetInt("Robot", 0);
			return;
		}
		PlayerPrefs.SetInt("Robot", 1);
	}

	/// <summary>
	/// Level buttons only store the level number and load Loading. The map comes from the Map key
	/// written earlier by a map button.
	/// </summary>
	public void Level01()
	{
		PlayerPrefs.SetInt("Level", 1);
		SceneManager.LoadScene("Loading");
	}

	public void Level02()
	{
		PlayerPrefs.SetInt("Level", 2);
		SceneManager.LoadScene("Loading");
	}

	public void Level03()
	{
		PlayerPrefs.SetInt("Level", 3);
		SceneManager.LoadScene("Loading");
	}

	public void Level04()
	{
		PlayerPrefs.SetInt("Level", 4);
		SceneManager.LoadScene("Loading");
	}

	public void Level05()
	{
		PlayerPrefs.SetInt("Level", 5);
		SceneManager.LoadScene("Loading");
	}

	public void Level06()
	{
		PlayerPrefs.SetInt("Level", 6);
		SceneManager.LoadScene("Loading");
	}

	public void Level07()
	{
		PlayerPrefs.SetInt("Level", 7);
		SceneManager.LoadScene("Loading");
	}

	public void Level08()
	{
		PlayerPrefs.SetInt("Level", 8);
		SceneManager.LoadScene("Loading");
	}

	public void Level09()
	{
		PlayerPrefs.SetInt("Level", 9);
		SceneManager.LoadScene("Loading");
	}

	/// <summary>
	/// Levels 10, 20, 30, 40 and 50 also set FREEMODE to 1. The other level buttons leave FREEMODE
	/// as it is, and Start resets it to 0.
	/// </summary>
	public void Level10()
	{
		PlayerPrefs.SetInt("Level", 10);
		PlayerPrefs.SetInt("FREEMODE", 1);
		SceneManager.LoadScene("Loading");
	}

	public void Level11()
	{
		PlayerPrefs.SetInt("Level", 11);
		SceneManager.LoadScene("Loading");
	}

	public void Level12()
	{
		PlayerPrefs.SetInt("Level", 12);
		SceneManager.LoadScene("Loading");
	}

	public void Level13()
	{
		PlayerPrefs.SetInt("Level", 13);
		SceneManager.LoadScene("Loading");
	}

	public void Level14()
	{
		PlayerPrefs.SetInt("Level", 14);
		SceneManager.LoadScene("Loading");
	}

	public void Level15()
	{
		PlayerPrefs.SetInt("Level", 15);
		SceneManager.LoadScene("Loading");
	}

	public void Level16()
	{
		PlayerPrefs.SetInt("Level", 16);
		SceneManager.LoadScene("Loading");
	}

	public void Level17()
	{
		PlayerPrefs.SetInt("Level", 17);
		SceneManager.LoadScene("Loading");
	}

	public void Level18()
	{
		PlayerPrefs.SetInt("Level", 18);
		SceneManager.LoadScene("Loading");
	}

	public void Level19()
	{
		PlayerPrefs.SetInt("Level", 19);
		SceneManager.LoadScene("Loading");
	}

	public void Level20()
	{
		PlayerPrefs.SetInt("Level", 20);
		PlayerPrefs.SetInt("FREEMODE", 1);
		SceneManager.LoadScene("Loading");
	}

	public void Level21()
	{
		PlayerPrefs.SetInt("Level", 21);
		SceneManager.LoadScene("Loading");
	}

	public void Level22()
	{
		PlayerPrefs.SetInt("Level", 22);
		SceneManager.LoadScene("Loading");
	}

	public void Level23()
	{
		PlayerPrefs.SetInt("Level", 23);
		SceneManager.LoadScene("Loading");
	}

	public void Level24()
	{
		PlayerPrefs.SetInt("Level", 24);
		SceneManager.LoadScene("Loading");
	}

	public void Level25()
	{
		PlayerPrefs.SetInt("Level", 25);
		SceneManager.LoadScene("Loading");
	}

	public void Level26()
	{
		PlayerPrefs.SetInt("Level", 26);
		SceneManager.LoadScene("Loading");
	}

	public void Level27()
	{
		PlayerPrefs.SetInt("Level", 27);
		SceneManager.LoadScene("Loading");
	}

	public void Level28()
	{
		PlayerPrefs.SetInt("Level", 28);
		SceneManager.LoadScene("Loading");
	}

	public void Level29()
	{
		PlayerPrefs.SetInt("Level", 29);
		SceneManager.LoadScene("Loading");
	}

	public void Level30()
	{
		PlayerPrefs.SetInt("Level", 30);
		PlayerPrefs.SetInt("FREEMODE", 1);
		SceneManager.LoadScene("Loading");
	}

	public void Level31()
	{
		PlayerPrefs.SetInt("Level", 31);
		SceneManager.LoadScene("Loading");
	}

	public void Level32()
	{
		PlayerPrefs.SetInt("Level", 32);
		SceneManager.LoadScene("Loading");
	}

	public void Level33()
	{
		PlayerPrefs.SetInt("Level", 33);
		SceneManager.LoadScene("Loading");
	}

	public void Level34()
	{
		PlayerPrefs.SetInt("Level", 34);
		SceneManager.LoadScene("Loading");
	}

	public void Level35()
	{
		PlayerPrefs.SetInt("Level", 35);
		SceneManager.LoadScene("Loading");
	}

	public void Level36()
	{
		PlayerPrefs.SetInt("Level", 36);
		SceneManager.LoadScene("Loading");
	}

	public void Level37()
	{
		PlayerPrefs.SetInt("Level", 37);
		SceneManager.LoadScene("Loading");
	}

	public void Level38()
	{
		PlayerPrefs.SetInt("Level", 38);
		SceneManager.LoadScene("Loading");
	}

	public void Level39()
	{
		PlayerPrefs.SetInt("Level", 39);
		SceneManager.LoadScene("Loading");
	}

	public void Level40()
	{
		PlayerPrefs.SetInt("Level", 40);
		PlayerPrefs.SetInt("FREEMODE", 1);
		SceneManager.LoadScene("Loading");
	}

	public void Level41()
	{
		PlayerPrefs.SetInt("Level", 41);
		SceneManager.LoadScene("Loading");
	}

	public void Level42()
	{
		PlayerPrefs.SetInt("Level", 42);
		SceneManager.LoadScene("Loading");
	}

	public void Level43()
	{
		PlayerPrefs.SetInt("Level", 43);
		SceneManager.LoadScene("Loading");
	}

	public void Level44()
	{
		PlayerPrefs.SetInt("Level", 44);
		SceneManager.LoadScene("Loading");
	}

	public void Level45()
	{
		PlayerPrefs.SetInt("Level", 45);
		SceneManager.LoadScene("Loading");
	}

	public void Level46()
	{
		PlayerPrefs.SetInt("Level", 46);
		SceneManager.LoadScene("Loading");
	}

	public void Level47()
	{
		PlayerPrefs.SetInt("Level", 47);
		SceneManager.LoadScene("Loading");
	}

	public void Level48()
	{
		PlayerPrefs.SetInt("Level", 48);
		SceneManager.LoadScene("Loading");
	}

	public void Level49()
	{
		PlayerPrefs.SetInt("Level", 49);
		SceneManager.LoadScene("Loading");
	}

	public void Level50()
	{
		PlayerPrefs.SetInt("Level", 50);
		PlayerPrefs.SetInt("FREEMODE", 1);
		SceneManager.LoadScene("Loading");
	}

	/// <summary>
	/// Behaves the same as Menu1, returning to the Menu scene after the AndroidTool call.
	/// </summary>
	public void BackMap()
	{
		AndroidTool.single.Ad2Func();
		SceneManager.LoadScene("Menu");
	}

	public void MoreGame()
	{
		AndroidTool.single.MoreGame();
	}

	public void KeFu()
	{
		AndroidTool.single.KeFu();
	}

	public void YinSi()
	{
		AndroidTool.single.YinSi();
	}

	public void BackMain()
	{
		SceneManager.LoadScene("Main");
	}

	/// <summary>
	/// Loads the level-select scene for the stored map index. A Map value outside 0 to 4 matches
	/// none of the branches and leaves the current scene loaded.
	/// </summary>
	public void BackLevels()
	{
		if (PlayerPrefs.GetInt("Map") == 0)
		{
			SceneManager.LoadScene("Levels");
		}
		if (PlayerPrefs.GetInt("Map") == 1)
		{
			SceneManager.LoadScene("Level2");
		}
		if (PlayerPrefs.GetInt("Map") == 2)
		{
			SceneManager.LoadScene("Level3");
		}
		if (PlayerPrefs.GetInt("Map") == 3)
		{
			SceneManager.LoadScene("Level4");
		}
		if (PlayerPrefs.GetInt("Map") == 4)
		{
			SceneManager.LoadScene("Level5");
		}
	}

	/// <summary>
	/// Copies the stored keys into the public fields every frame, so the fields reflect the current
	/// PlayerPrefs values, including changes made by the toggle buttons. A missing key reads as 0.
	/// </summary>
	private void Update()
	{
		Map = PlayerPrefs.GetInt("Map");
		Level = PlayerPrefs.GetInt("Level");
		LevelUnlocked = PlayerPrefs.GetInt("LevelUnlock");
		Weapon = PlayerPrefs.GetInt("Weapon");
		Weapon2 = PlayerPrefs.GetInt("Weapon2");
		Gold = PlayerPrefs.GetInt("Gold");
		EasyZombie = PlayerPrefs.GetInt("Easy");
		EasyRobot = PlayerPrefs.GetInt("Robot");
		EasyGranny = PlayerPrefs.GetInt("Granny");
		Grannyinit = PlayerPrefs.GetInt("Grannyinitwave");
	}

	public GameObject MoreGameButton;

	public static string Num = "0";

	public static GameObject menu;

	public static Menu Instance;

	public int Map;

	public int Level;

	public int LevelUnlocked;

	public int Weapon;

	public int Weapon2;

	public int Gold;

	public int EasyZombie;

	public int EasyRobot;

	public int EasyGranny;

	public int Grannyinit;
}
