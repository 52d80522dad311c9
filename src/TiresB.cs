/*
 * Same carousel as TiresA over its own objects, sharing the "TiresPref" key: Start resumes from
 * whatever index any of the three saved last, and each move overwrites that shared value.
 */
using UnityEngine;


public class TiresB : MonoBehaviour
{

    public GameObject[] objects;

    public static TiresB instance;

    private int m_CurrentActiveObject;


    private void Start()
    {
        instance = null;
        instance = this;
        // If the shared index was saved by a longer array, Activate here wraps it to 0; with 3
        // objects, a stored 5 becomes 0.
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
        // An index past the end wraps to 0, below 0 to the last.
        int nextActiveObject = m_CurrentActiveObject >= objects.Length ? 0 : m_CurrentActiveObject < 0 ? objects.Length - 1 : m_CurrentActiveObject;

        for (int i = 0; i < objects.Length; i++)
        {
            objects[i].SetActive(i == nextActiveObject);
        }

        m_CurrentActiveObject = nextActiveObject;
        PlayerPrefs.SetInt("TiresPref", m_CurrentActiveObject);
    }
}
