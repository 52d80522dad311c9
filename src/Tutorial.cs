/*
 * On first launch shows Kill after two seconds and records FirstEnter3, so later launches hide it
 * at once.
 */
using UnityEngine;

public class Tutorial : MonoBehaviour
{

    public GameObject Kill;
    public void Awake()
    {
        if (PlayerPrefs.GetInt("FirstEnter3") == 1)
        {
            Close();
        }
        else
        {
            // Invoke finds Open by name, so renaming that method stops this from running.
            Invoke("Open", 2f);
            PlayerPrefs.SetInt("FirstEnter3", 1);
        }
    }
    public void Open()
    {
        Kill.SetActive(true);
    }
    public void Close()
    {
        Kill.SetActive(false);
    }
}
