using UnityEngine;
/// <summary>
/// Saves or restores this object's transform through PlayerPrefs; the first run saves, later runs
/// load.
/// </summary>
public class SavePosition : MonoBehaviour {
    //Set this script to a empty object and attach it to you player
    //ATTACH THIS SCIPRT TO PLAYER YOU WANT TO SAVE ITS POSITION
    public static SavePosition instance;
    public Vector3 playerPosition;
    public Vector3 playerRotation;
    public Vector3 rotationToSet;
    public bool dataLoaded = false;
    void Start() {
        instance = null;
		instance = this;
		// "SaveT" reads 0 until set, so a fresh install stores the starting pose instead of
		// loading zeros.
		if(PlayerPrefs.GetInt("SaveT") == 1)
		{
			Load();
		}
		else
		{
			PlayerPrefs.SetInt("SaveT",1);
			Save();
		}
    }

    //To save data this function must be called
    public void Save() {
		//DATA SAVED WHEN THIS FUNCTION CALLED
        playerPosition = transform.position;
        playerRotation = transform.rotation.eulerAngles;
        PlayerPrefs.SetFloat("Player Position X",playerPosition.x);
        PlayerPrefs.SetFloat("Player Position Y",playerPosition.y);
		PlayerPrefs.SetFloat("Player Position Z",playerPosition.z);
        
		PlayerPrefs.SetFloat("Player Rotation X",playerRotation.x);
        PlayerPrefs.SetFloat("Player Rotation Y",playerRotation.y);
        PlayerPrefs.SetFloat("Player Rotation Z",playerRotation.z);
        Debug.Log("Game Saved\n" + " In-Game Time " + " | " + " In-Game Date " + "");
    }

    /// <summary>
    /// Missing keys read as 0, so without a prior Save the object moves to the origin with no
    /// rotation.
    /// </summary>
    public void Load() {
		//DATA LOADED WHEN THIS FUNCTION CALLED
        playerPosition.x = PlayerPrefs.GetFloat("Player Position X");
        playerPosition.y = PlayerPrefs.GetFloat("Player Position Y");
        playerPosition.z = PlayerPrefs.GetFloat("Player Position Z");
        playerRotation.x = PlayerPrefs.GetFloat("Player Rotation X");
        playerRotation.y = PlayerPrefs.GetFloat("Player Rotation Y");
        playerRotation.z = PlayerPrefs.GetFloat("Player Rotation Z");
        transform.position = new Vector3(playerPosition.x, playerPosition.y, playerPosition.z);
        rotationToSet = new Vector3(playerRotation.x, playerRotation.y, playerRotation.z);
        // Rotation is restored from Euler angles, matching how Save stored it.
        transform.eulerAngles = rotationToSet;
        Debug.Log("Game Loaded");
    }
}
