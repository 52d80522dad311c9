using UnityEngine;

public class Operatordeneme : MonoBehaviour
{
    public int Fenrodor=1, Zentedor=1;
    // Start is called before the first frame update
    void Start()
    {
        
    }




    // Update is called once per frame
    void Update()
    {
        // Missing keys read 0, so on first launch both values are set to 1. After that only the
        // else branch logs.
        if (PlayerPrefs.GetInt("Fenrodor") == 0 && PlayerPrefs.GetInt("Zentedor") ==0)
        {
            print("Operator Isleyir");
            PlayerPrefs.SetInt("Fenrodor" , 1);
            PlayerPrefs.SetInt("Zentedor" , 1);

        }
        else
        {
            print("Operator ISLEMIR");
        }
    }
}
