/*
 * Same wrapping carousel as ChChance, but saved under "ChChance" and tied to chapter selection.
 * Every move also copies the wrapped index into ChapterSelect.Chapter_Id, which picks the goal
 * entry a mode button will use. ButtonEvents opens or closes the carousel's panel.
 */
using UnityEngine;

public class ChaptterChance : MonoBehaviour {

    public GameObject[] objects;
    public GameObject ChappterPanel; 
    public static ChaptterChance instance;

    public int m_CurrentActiveObject;


    private void Start()
    {
        instance = null;
        instance = this;
        m_CurrentActiveObject = PlayerPrefs.GetInt("ChChance");

        Activate();
        // Runs after Activate, so Chapter_Id gets the wrapped value; this needs ChapterSelect's
        // Awake to have set its instance first.
        ChapterSelect.instance.Chapter_Id = m_CurrentActiveObject;
    }
    public void NextEnable()
    {
        m_CurrentActiveObject++;
        Activate();
        // Also picks the goal set ChapterSelect will use, after Activate has wrapped the index.
        ChapterSelect.instance.Chapter_Id = m_CurrentActiveObject;
    }
    public void BackEnable()
    {
        m_CurrentActiveObject--;
        Activate();
        ChapterSelect.instance.Chapter_Id = m_CurrentActiveObject;
    }

    public void Activate()
    {
        // Any index at or past the end wraps to 0, below 0 to the last; with 3 objects, 3 becomes 0.
        int nextActiveObject = m_CurrentActiveObject >= objects.Length ? 0 : m_CurrentActiveObject < 0 ? objects.Length - 1 : m_CurrentActiveObject;

        for (int i = 0; i < objects.Length; i++)
        {
            objects[i].SetActive(i == nextActiveObject);
        }

        m_CurrentActiveObject = nextActiveObject;
        PlayerPrefs.SetInt("ChChance", m_CurrentActiveObject);
    }
    public void ButtonEvents(string EVENT)
    {
        switch (EVENT)
        {
            case "ChappterEnable":
                ChappterPanel.SetActive(true);
                // Re-applies the current index so the panel opens showing the saved choice.
                Activate();
                break;
            case "ChappterFalse":
                ChappterPanel.SetActive(false);
                break;
        }
    }
}
