/*
 * Shows the Online, Purchase and TopUser objects when the device reports no network reachability,
 * and hides them otherwise.
 */
using UnityEngine;

public class ConrolInternet : MonoBehaviour
{
    public GameObject Online,Purchase,TopUser;
    public static ConrolInternet instance;
    public void CheckIn()
    {
        // internetReachability reports the kind of network available, not whether a request would
        // actually succeed.
        if (Application.internetReachability != NetworkReachability.NotReachable)
        {

            Debug.Log("Net Var");

            Online.SetActive(false);
            Purchase.SetActive(false);
            TopUser.SetActive(false);
        }
        else
        {
            Debug.Log("Net Yoxdu");
            Online.SetActive(true);
            Purchase.SetActive(true);
            TopUser.SetActive(true);
        }
    }
}
