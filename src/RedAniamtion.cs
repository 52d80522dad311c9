using UnityEngine;

public class RedAniamtion : MonoBehaviour
{
    public static RedAniamtion instance;
    public bool isChallanceMod;
    int redScreens;
    public void ColliderEnableFalse()
    {
        if (isChallanceMod)
        {
            return;
        }
        
    }

    public void OnTriggerEnter(Collider other)
    {
        if (other.tag == "RedScreen") redScreens++;
    }

    public void OnTriggerExit(Collider other)
    {
        if (other.tag == "RedScreen") redScreens--;
    }

    /// <summary>
    /// This runs every physics step for each overlapping collider; another trigger turns the
    /// overlay off only while no red zone overlaps.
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
        else if (redScreens == 0)
        {
            MobileButtons.instance.RedPanel.GetComponent<RedAniamtionEdit>().AniOut();
        }
    }
}
