using UnityEngine;
using UnityEngine.SceneManagement;



public class TransformClientCar : MonoBehaviour
{
    public static TransformClientCar instance = null;
    public GameObject Target;
    // Start is called before the first frame update
    void Start()
    {
        
    }
    /// <summary>
    /// Button handler that only writes a log line.
    /// </summary>
    public void StartButton()
    {
        Debug.Log("TransformTrue");
    }


}
