/*
 * A third copy of the TiresA carousel, declared as class TiresC, that reads and writes the same
 * "TiresPref" index as the other two.
 */
using UnityEngine;


public class TiresC : MonoBehaviour
{

    public GameObject[] objects;

    public static TiresC instance;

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
        // Stepping back from index 0 gives -1, which Activate turns into the last index, for
        // example 2 with 3 objects.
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
