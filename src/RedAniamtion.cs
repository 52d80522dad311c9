using UnityEngine;

public class RedAniamtion : MonoBehaviour
{
    public static RedAniamtion instance;
    public bool isChallanceMod;
    public void ColliderEnableFalse()
    {
        if (isChallanceMod)
        {
            return;
        }
        
    }

    /// <summary>
    /// This runs every physics step for each overlapping collider, so the overlay state follows
    /// whichever collider is processed last.
    /// </summary>
    public void OnTriggerStay(Collider other)
    {
        // In challenge mode the overlay is never driven from here.
        if (isChallanceMod)
        {
            return;
        }
        if (other.GetComponent<Collider>().tag == "RedScreen")
        {
            // This assumes the MobileButtons instance and its RedPanel with this component exist
            // while triggers fire.
            MobileButtons.instance.RedPanel.GetComponent<RedAniamtionEdit>().AniIn();
        }
        else
        {
            MobileButtons.instance.RedPanel.GetComponent<RedAniamtionEdit>().AniOut();
        }
    }
}
