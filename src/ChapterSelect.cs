/*
 * Turns a chosen mode into saved prefs for the next driving scene. ChapterSel copies the goals of
 * entry Chapter_Id from that mode's list, writes the chapter number 1 to 7 and the mode flag, then
 * opens the garage through Benzin. Chapter_Id is set from outside, by Chapter_IdChange or
 * ChaptterChance, so it must already match the carousel before a mode button calls ChapterSel. The
 * nested classes only hold per-entry goals edited in the inspector.
 */
using UnityEngine.SceneManagement;
using System.Collections.Generic;
using UnityEngine.UI;
using System;
using UnityEngine;

public class ChapterSelect : MonoBehaviour 
{
public static ChapterSelect instance;
    /// <summary>
    /// Index into whichever goal list ChapterSel reads; it must be below that list's Count or the
    /// lookup throws.
    /// </summary>
    public int Chapter_Id;

    

    public List<Game_Standart> Standart = new List<Game_Standart>();
    public List<Game_TimeTrail> TimeTrail = new List<Game_TimeTrail>();
    public List<Game_RedLight> RedLight = new List<Game_RedLight>();
    public List<Game_Crash> Crash = new List<Game_Crash>();
    public List<Game_Xp> Xp = new List<Game_Xp>();
    public List<Game_Cash> Cash = new List<Game_Cash>();
    public List<Game_Challance> Challance = new List<Game_Challance>();

    public void Chapter_IdChange(int CH)
    {
        Chapter_Id = CH;
    }

    void Awake()
	{
		instance = null;
		instance = this;
		// Clears the challenge flag each time the scene loads; only the "Challance" case sets it
		// back to 1.
		PlayerPrefs.SetInt("ChalSelect", 0);
    }

    public void ChapterSel(string mode)
    {

		// Each case writes its goals before GarageOpen, so Chaptter's Awake can read them in the
		// next scene; Xp and Cash leave StandartCheckInt as it was, and Challance copies no goals.
		switch (mode)
		{
			case "Standart":
				PlayerPrefs.SetInt("StandartCheckInt", Standart[Chapter_Id].StandartCheck);
				PlayerPrefs.SetInt("Chapter", 1);
				PlayerPrefs.SetInt("RcTipeStandart", 1);
				Benzin.instance.GarageOpen();
				break;
			case "TimeTrail":
				PlayerPrefs.SetFloat("TimeTrailCheckInt", TimeTrail[Chapter_Id].TimeTrailCheck);
				PlayerPrefs.SetInt("StandartCheckInt", TimeTrail[Chapter_Id].StandartCheck);
				PlayerPrefs.SetInt("Chapter", 2);
				PlayerPrefs.SetInt("RcTipeTimeTrail", 1);
				Benzin.instance.GarageOpen();
				break;
			case "RedLight":
				PlayerPrefs.SetInt("RedLightCheckInt", RedLight[Chapter_Id].RedLightCheck);
				PlayerPrefs.SetInt("StandartCheckInt", RedLight[Chapter_Id].StandartCheck);
				PlayerPrefs.SetInt("Chapter", 3);
				PlayerPrefs.SetInt("RcTipeRedLight", 1);
				Benzin.instance.GarageOpen();
				break;
			case "Crash":
				PlayerPrefs.SetInt("CrashCheckInt", Crash[Chapter_Id].CrashCheck);
				PlayerPrefs.SetInt("StandartCheckInt", Crash[Chapter_Id].StandartCheck);
				PlayerPrefs.SetInt("Chapter", 4);
				PlayerPrefs.SetInt("RcTipeCrash", 1);
				Benzin.instance.GarageOpen();
				break;
			case "Xp":
				PlayerPrefs.SetInt("XpCheckInt", Xp[Chapter_Id].XpCheck);
				PlayerPrefs.SetInt("Chapter", 5);
				PlayerPrefs.SetInt("RcTipeXp", 1);
				Benzin.instance.GarageOpen();
				break;
			case "Cash":
				PlayerPrefs.SetInt("CashCheckInt", Cash[Chapter_Id].CashCheck);
				PlayerPrefs.SetInt("Chapter", 6);
				PlayerPrefs.SetInt("RcTipeCash", 1);
				Benzin.instance.GarageOpen();
				break;
			case "Challance":
				PlayerPrefs.SetInt("Chapter", 7);
				PlayerPrefs.SetInt("RcTipeChallance", 1);
				PlayerPrefs.SetInt("ChalSelect", 1);
				Benzin.instance.GarageOpen();
				break;
			// Only resets the chapter number, so Chaptter tracks no mode in the next scene, and
			// the garage is not opened here.
			case "StandartChallance":
				PlayerPrefs.SetInt("Chapter", 0);
				break;

		}
	}
	#region GameModeSetting

	[Serializable]
    public class Game_Standart
	{
		[Header("StandartCheck")]
		public int StandartCheck;
	}

	[Serializable]
	public class Game_TimeTrail
	{
		[Header("TimeTrailCheck")]
		public int StandartCheck;
		public float TimeTrailCheck;

	}

	[Serializable]
	public class Game_RedLight
	{
		[Header("RedLightCheck")]
		public int StandartCheck;
		public int RedLightCheck;
	}

	[Serializable]
	public class Game_Crash
	{
		[Header("CrashCheck")]
		public int StandartCheck;
		public int CrashCheck;
	}

	[Serializable]
	public class Game_Xp
	{
		[Header("XpCheck")]
		public int XpCheck;
		
	}

	[Serializable]
	public class Game_Cash
	{
		[Header("CashCheck")]
		public int CashCheck;
		
	}

	[Serializable]
	public class Game_Challance
	{
		[Header("ChallanceCheck")]
		public int ChallanceCheck;

	}
	#endregion
}
