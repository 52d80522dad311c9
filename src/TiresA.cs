using UnityEngine;


/// <summary>
/// Tyre pager; shares "TiresPref" with TiresB and TiresC, so all three keep one index.
/// </summary>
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
        // Below 0 is kept, which hides every object and saves a negative value.
        m_CurrentActiveObject--;
        Activate();
    }

    public void Activate()
    {
        // 4 with 4 objects wraps to 0.
        int m_CurrentActiveObject = this.m_CurrentActiveObject >= objects.Length ? 0 : this.m_CurrentActiveObject;

        for (int i = 0; i < objects.Length; i++)
        {
            objects[i].SetActive(i == m_CurrentActiveObject);
        }

        this.m_CurrentActiveObject = m_CurrentActiveObject;
        PlayerPrefs.SetInt("TiresPref", m_CurrentActiveObject);
    }
}
