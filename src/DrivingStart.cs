/*
 * Shows the saved player name and chosen avatar across several labels and images, runs the
 * first-launch intro flow, and picks a random challenger avatar. The name is kept with
 * ZPlayerPrefs under PlayerName. The avatar index (AvatarInt), the intro flags and the challenger
 * avatar (ChallAv) use PlayerPrefs. ButtonEvents is the entry point for UI buttons: it either
 * writes AvatarInt and calls ChangedAvatar, or starts the intro animation. The intro's 5-second
 * Invoke of StartPanelClose hides both panels and plays the intro audio. ChallRanAvatarat must run
 * first, and it schedules ChallSaveAvatarat itself 4 seconds later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class DrivingStart : MonoBehaviour
{
    /// <summary>
    /// Twelve avatar sprites. ChangedAvatar maps AvatarInt N to sprite AN.
    /// </summary>
    public Sprite A1, A2, A3, A4, A5, A6, A7, A8, A9, A10, A11, A12;
    public Text DrNameText, TaNameText, TopNameText, Top10NameText,Intro1Prava,Intro1Lisenziya,Intro2Prava,Intro2Lisenziya;
    public InputField NameText;
    public Image TopAvatar, DrAvatar, TaAvatar, MenuDrAvatar, MenuTaAvatar;
    public Animator PanelStart;
    public GameObject PanelStartP;
    public GameObject PanelAnimationP;
    public AudioSource IntroSource;
    /// <summary>
    /// Random challenger index written by ChallRanAvatarat and read later by ChallSaveAvatarat.
    /// </summary>
    public int challAvatar;
    IEnumerator coroutine;
    public Image ChallAvatar;
    public nameGenerator NGen;

    public void ChallRanAvatarat()
    {
        // The int overload of Random.Range excludes its upper bound, so this yields 1 through 11.
        challAvatar = Random.Range(1, 12);
        // Invoke finds the method by name, so renaming ChallSaveAvatarat means updating this
        // string.
        Invoke("ChallSaveAvatarat", 4f);
    }
    /// <summary>
    /// Refreshes the name screen through NGen, then maps challAvatar to an odd-numbered sprite and
    /// saves that odd number as ChallAv. Pairs share a sprite: 1 and 2 give A1, 3 and 4 give A3,
    /// and so on up to 11 and 12 giving A11. For example, challAvatar 4 sets A3 and saves 3. A
    /// value outside 1 to 12 leaves both the sprite and ChallAv unchanged.
    /// </summary>
    public void ChallSaveAvatarat()
    {
        NGen.NameScreen();
        print("Ava " + 1);
            if (challAvatar == 1)
            {
                ChallAvatar.sprite = A1;
                PlayerPrefs.SetInt("ChallAv", 1);
            }
            else if (challAvatar == 2)
            {
                ChallAvatar.sprite = A1;
                PlayerPrefs.SetInt("ChallAv", 1);
            }
            else if (challAvatar == 3)
            {
                ChallAvatar.sprite = A3;
                PlayerPrefs.SetInt("ChallAv", 3);
            }
            else if (challAvatar == 4)
            {
                ChallAvatar.sprite = A3;
                PlayerPrefs.SetInt("ChallAv", 3);
            }
            else if (challAvatar == 5)
            {
                ChallAvatar.sprite = A5;
                PlayerPrefs.SetInt("ChallAv", 5);
            }
            else if (challAvatar == 6)
            {
                ChallAvatar.sprite = A5;
                PlayerPrefs.SetInt("ChallAv", 5);
            }
            else if (challAvatar == 7)
            {
                ChallAvatar.sprite = A7;
                PlayerPrefs.SetInt("ChallAv", 7);
            }
            else if (challAvatar == 8)
            {
                ChallAvatar.sprite = A7;
                PlayerPrefs.SetInt("ChallAv", 7);
            }
            else if (challAvatar == 9)
            {
                ChallAvatar.sprite = A9;
                PlayerPrefs.SetInt("ChallAv", 9);
            }
            else if (challAvatar == 10)
            {
                ChallAvatar.sprite = A9;
                PlayerPrefs.SetInt("ChallAv", 9);
            }
            else if (challAvatar == 11)
            {
                ChallAvatar.sprite = A11;
                PlayerPrefs.SetInt("ChallAv", 11);
            }
            else if (challAvatar == 12)
            {
                ChallAvatar.sprite = A11;
                PlayerPrefs.SetInt("ChallAv", 11);
            }
    }

    /// <summary>
    /// Copies the saved name into all eight labels and applies the saved avatar before deciding
    /// which intro panels to show.
    /// </summary>
    private void Start()
    {
        DrNameText.text = ZPlayerPrefs.GetString("PlayerName");
        TaNameText.text = ZPlayerPrefs.GetString("PlayerName");
        TopNameText.text = ZPlayerPrefs.GetString("PlayerName");
        Top10NameText.text = ZPlayerPrefs.GetString("PlayerName");
        Intro1Prava.text= ZPlayerPrefs.GetString("PlayerName");
        Intro1Lisenziya.text = ZPlayerPrefs.GetString("PlayerName");

        Intro2Prava.text = ZPlayerPrefs.GetString("PlayerName");
        Intro2Lisenziya.text = ZPlayerPrefs.GetString("PlayerName");
        
        ChangedAvatar();

        // IlkGirisintro 0, which is also what a missing key reads as, means the intro has not been
        // completed. Once it is 1, neither panel is touched here and both keep their scene state.
        if (PlayerPrefs.GetInt("IlkGirisintro")==0)
        {
           
           
            // NameEnterEditor 1 is written by the AnimationStart event. In that case the name
            // panel is skipped, the animation panel shows, the intro is marked done and
            // StartPanelClose runs after 5 seconds. Otherwise only the name-entry panel is shown.
            if (PlayerPrefs.GetInt("NameEnterEditor") == 1)
            {
                PanelStartP.SetActive(false);

                
                PanelAnimationP.SetActive(true);
                PlayerPrefs.SetInt("IlkGirisintro", 1);
                Invoke("StartPanelClose", 5f);
            }
            else
            {
                PanelStartP.SetActive(true);
                PanelAnimationP.SetActive(false);
            }



        }

        
    }

    /// <summary>
    /// Runs when the name field changes. An empty field saves the fallback name Player but
    /// refreshes only DrNameText. A non-empty name is saved and then read back into all eight
    /// labels.
    /// </summary>
    public void OnNameTextChanged()
	{
		if (NameText.text.Length == 0)
		{
			ZPlayerPrefs.SetString("PlayerName", "Player");
			DrNameText.text = "Player";
		}
		else
		{
			ZPlayerPrefs.SetString("PlayerName", NameText.text);
			DrNameText.text = ZPlayerPrefs.GetString("PlayerName");
			TaNameText.text = ZPlayerPrefs.GetString("PlayerName");
            TopNameText.text = ZPlayerPrefs.GetString("PlayerName");
            Top10NameText.text = ZPlayerPrefs.GetString("PlayerName");

            Intro1Prava.text = ZPlayerPrefs.GetString("PlayerName");
            Intro1Lisenziya.text = ZPlayerPrefs.GetString("PlayerName");

            Intro2Prava.text = ZPlayerPrefs.GetString("PlayerName");
            Intro2Lisenziya.text = ZPlayerPrefs.GetString("PlayerName");

        }
	}
    /// <summary>
    /// Target of the 5-second Invokes in Start and ButtonEvents. It hides both start panels and
    /// starts the intro audio.
    /// </summary>
    void StartPanelClose()
    {
        PanelStartP.SetActive(false);
        PanelAnimationP.SetActive(false);
        IntroSource.Play();

    }
    /// <summary>
    /// Dispatches on the string sent by the UI, so each button's event argument must match a case
    /// exactly. Unknown strings do nothing.
    /// </summary>
    public void ButtonEvents(string EVENT)
    {
		
        switch (EVENT)
        {
            // Shows the start panel and disables its Animator so the animator stops updating it.
            case "PlayerButtonClick":
                PanelStartP.SetActive(true);
                PanelStart.enabled = false;
                break;
            // AnimationSkip and AnimationStart differ only in the NameEnterEditor value they save:
            // 0 here, 1 for AnimationStart. Start reads this value on a later launch while the
            // intro is still unfinished.
            case "AnimationSkip":
                PanelStart.SetBool("OpenBool", true);
                PanelAnimationP.SetActive(true);
                Invoke("StartPanelClose", 5f);
                PlayerPrefs.SetInt("NameEnterEditor", 0);
               
                break;
            case "AnimationStart":
                PanelStart.SetBool("OpenBool", true);
                PanelAnimationP.SetActive(true);
                Invoke("StartPanelClose", 5f);
                PlayerPrefs.SetInt("NameEnterEditor", 1);
                break;
            // Each AvatarN case saves N as AvatarInt and immediately reapplies the sprites.
            case "Avatar1":
                PlayerPrefs.SetInt("AvatarInt", 1);
                ChangedAvatar();
                break;
            case "Avatar2":
                PlayerPrefs.SetInt("AvatarInt", 2);
                ChangedAvatar();
                break;
            case "Avatar3":
                PlayerPrefs.SetInt("AvatarInt", 3);
                ChangedAvatar();
                break;
            case "Avatar4":
                PlayerPrefs.SetInt("AvatarInt", 4);
                ChangedAvatar();
                break;
            case "Avatar5":
                PlayerPrefs.SetInt("AvatarInt", 5);
                ChangedAvatar();
                break;
            case "Avatar6":
                PlayerPrefs.SetInt("AvatarInt", 6);
                ChangedAvatar();
                break;
            case "Avatar7":
                PlayerPrefs.SetInt("AvatarInt", 7);
                ChangedAvatar();
                break;
            case "Avatar8":
                PlayerPrefs.SetInt("AvatarInt", 8);
                ChangedAvatar();
                break;
            case "Avatar9":
                PlayerPrefs.SetInt("AvatarInt", 9);
                ChangedAvatar();
                break;
            case "Avatar10":
                PlayerPrefs.SetInt("AvatarInt", 10);
                ChangedAvatar();
                break;
            case "Avatar11":
                PlayerPrefs.SetInt("AvatarInt", 11);
                ChangedAvatar();
                break;
            case "Avatar12":
                PlayerPrefs.SetInt("AvatarInt", 12);
                ChangedAvatar();
                break;



        }
    }
    /// <summary>
    /// Reads AvatarInt and assigns sprite AN to all five avatar images; for example, AvatarInt 7
    /// puts A7 everywhere. A value of 0 (as for a missing key) or anything above 12 matches no
    /// branch, so the images keep their current sprites. Only values 1 to 4 write a debug log.
    /// </summary>
    public void ChangedAvatar()
    {
        if (PlayerPrefs.GetInt("AvatarInt") == 1)
        {
            TopAvatar.sprite = A1;
            DrAvatar.sprite = A1;
            TaAvatar.sprite = A1;
            MenuDrAvatar.sprite = A1;
            MenuTaAvatar.sprite = A1;
            Debug.Log("Avatar1");

        }
        else if (PlayerPrefs.GetInt("AvatarInt") == 2)
        {
            TopAvatar.sprite = A2;
            DrAvatar.sprite = A2;
            TaAvatar.sprite = A2;
            MenuDrAvatar.sprite = A2;
            MenuTaAvatar.sprite = A2;
            Debug.Log("Avatar2");
        }
        else if (PlayerPrefs.GetInt("AvatarInt") == 3)
        {
            TopAvatar.sprite = A3;
            DrAvatar.sprite = A3;
            TaAvatar.sprite = A3;
            MenuDrAvatar.sprite = A3;
            MenuTaAvatar.sprite = A3;
            Debug.Log("Avatar3");
        }
        else if (PlayerPrefs.GetInt("AvatarInt") == 4)
        {
            TopAvatar.sprite = A4;
            DrAvatar.sprite = A4;
            TaAvatar.sprite = A4;
            MenuDrAvatar.sprite = A4;
            MenuTaAvatar.sprite = A4;
            Debug.Log("Avatar4");
        }
        else if (PlayerPrefs.GetInt("AvatarInt") == 5)
        {
            TopAvatar.sprite = A5;
            DrAvatar.sprite = A5;
            TaAvatar.sprite = A5;
            MenuDrAvatar.sprite = A5;
            MenuTaAvatar.sprite = A5;
        }
        else if (PlayerPrefs.GetInt("AvatarInt") == 6)
        {
            TopAvatar.sprite = A6;
            DrAvatar.sprite = A6;
            TaAvatar.sprite = A6;
            MenuDrAvatar.sprite = A6;
            MenuTaAvatar.sprite = A6;
        }
        else if (PlayerPrefs.GetInt("AvatarInt") == 7)
        {
            TopAvatar.sprite = A7;
            DrAvatar.sprite = A7;
            TaAvatar.sprite = A7;
            MenuDrAvatar.sprite = A7;
            MenuTaAvatar.sprite = A7;
        }
        else if (PlayerPrefs.GetInt("AvatarInt") == 8)
        {
            TopAvatar.sprite = A8;
            DrAvatar.sprite = A8;
            TaAvatar.sprite = A8;
            MenuDrAvatar.sprite = A8;
            MenuTaAvatar.sprite = A8;
        }
        else if (PlayerPrefs.GetInt("AvatarInt") == 9)
        {
            TopAvatar.sprite = A9;
            DrAvatar.sprite = A9;
            TaAvatar.sprite = A9;
            MenuDrAvatar.sprite = A9;
            MenuTaAvatar.sprite = A9;
        }
        else if (PlayerPrefs.GetInt("AvatarInt") == 10)
        {
            TopAvatar.sprite = A10;
            DrAvatar.sprite = A10;
            TaAvatar.sprite = A10;
            MenuDrAvatar.sprite = A10;
            MenuTaAvatar.sprite = A10;
        }
        else if (PlayerPrefs.GetInt("AvatarInt") == 11)
        {
            TopAvatar.sprite = A11;
            DrAvatar.sprite = A11;
            TaAvatar.sprite = A11;
            MenuDrAvatar.sprite = A11;
            MenuTaAvatar.sprite = A11;
        }
        else if (PlayerPrefs.GetInt("AvatarInt") == 12)
        {
            TopAvatar.sprite = A12;
            DrAvatar.sprite = A12;
            TaAvatar.sprite = A12;
            MenuDrAvatar.sprite = A12;
            MenuTaAvatar.sprite = A12;
        }
    }

  
}
