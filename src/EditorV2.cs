using UnityEngine;

/// <summary>
/// Start and Update are empty, so attaching this component changes nothing.
/// </summary>
public class EditorV2 : MonoBehaviour
{


    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        

    }
}
