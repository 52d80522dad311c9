/*
 * Turns the red overlay on or off by setting the Animator's RedBool parameter and showing or
 * hiding Waiting at the same time. RedAniamtion reaches these methods through
 * MobileButtons.instance.RedPanel, and RedBool must match the parameter name in the animator
 * controller.
 */
using UnityEngine;
using UnityEngine.UI;
public class RedAniamtionEdit : MonoBehaviour
{
    public static RedAniamtionEdit instance;
    public Animator anim;
    public GameObject Waiting;
   public void AniIn()
    {
        anim.SetBool("RedBool", true);
        Waiting.SetActive(true);
    }
    public void AniOut()
    {
        anim.SetBool("RedBool", false);
        Waiting.SetActive(false);
    }
}
