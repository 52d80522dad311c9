/*
 * Shows exactly one of the objects at a time and saves its index under the "ChChanc" key. Start
 * restores the index, and NextEnable, BackEnable and Sayi move it. Activate then wraps the index,
 * applies it and saves it.
 */
using UnityEngine;

public class ChChance : MonoBehaviour
{

    public GameObject[] objects;  

    public static ChChance instance;

    public int m_CurrentActiveObject;


    private void Start()
    {
        instance = null;
        instance = this;
        m_CurrentActiveObject = PlayerPrefs.GetInt("ChChanc");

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
	/// <summary>
	/// Stores the given index right away, but Activate then wraps it and saves it again; with 4
	/// objects, 9 ends up stored as 0.
	/// </summary>
	public void Sayi(int Fenrodor)
	{
        PlayerPrefs.SetInt("ChChanc",Fenrodor);
        m_CurrentActiveObject = Fenrodor;
        Activate();
	}



    public void Activate()
    {
        // Past the end wraps to 0, below 0 to the last.
        int nextActiveObject = m_CurrentActiveObject >= objects.Length ? 0 : m_CurrentActiveObject < 0 ? objects.Length - 1 : m_CurrentActiveObject;

        for (int i = 0; i < objects.Length; i++)
        {
            objects[i].SetActive(i == nextActiveObject);
        }
        m_CurrentActiveObject = nextActiveObject;
        PlayerPrefs.SetInt("ChChanc", m_CurrentActiveObject);
    }

}
