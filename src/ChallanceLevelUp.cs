/*
 * When the chapter pref reads 7 at load, advances both saved carousel indices by one, for example
 * "ChChanc" 2 becomes 3. It also sets "Benzin" to 10 and resets the chapter to 0, so a reload does
 * not advance them again.
 */
using UnityEngine;

public class ChallanceLevelUp : MonoBehaviour {

    public int GarageChapter;
    public int GarageChapterPack;
    public bool isChaptter;
    private void Awake() {
        if(PlayerPrefs.GetInt("Chapter") == 7)
        {
            isChaptter = true;
        }
        GarageChapterPack = PlayerPrefs.GetInt("ChChance");
        GarageChapter = PlayerPrefs.GetInt("ChChanc");
    }

    void Start()
    {
        if (isChaptter)
        {
            GarageChapter++;
            GarageChapterPack++;
            PlayerPrefs.SetInt("ChChanc",GarageChapter);
            PlayerPrefs.SetInt("ChChance", GarageChapterPack);
            ZPlayerPrefs.SetInt("Benzin", 10);
            PlayerPrefs.SetInt("Chapter",0);
        }
    }
}
