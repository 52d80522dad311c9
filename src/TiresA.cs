/*
 * Shows one of several objects at a time and cycles them with NextEnable and BackEnable. The index
 * is saved under "TiresPref", the key that TiresB and TiresC also read and write, so whichever ran
 * Activate last sets where the others start.
 */
using UnityEngine;


public class TiresA : MonoBehaviour
{

    public GameObject[] objects;

    public static TiresA instance;

    private int m_CurrentActiveObject;


    private void Start()
    {
        instance = null;
        instance = this;
        m_CurrentActiveObject = PlayerPrefs.GetInt("TiresPref");

        Activate();

    }
    public void NextEnable()
    {
        m_CurrentActiveObject++;
        Activate();
    }
    public void BackEnable()
    {
        m_CurrentActiveObject--;
        Activate();
    }

    public void Activate()
    {
        // 4 with 4 objects wraps to 0, -1 to 3.
        int nextActiveObject = m_CurrentActiveObject >= objects.Length ? 0 : m_CurrentActiveObject < 0 ? objects.Length - 1 : m_CurrentActiveObject;

        for (int i = 0; i < objects.Length; i++)
        {
            objects[i].SetActive(i == nextActiveObject);
        }

        m_CurrentActiveObject = nextActiveObject;
        // Saving the wrapped value keeps the stored index in range for this array's length.
        PlayerPrefs.SetInt("TiresPref", m_CurrentActiveObject);
    }
}
