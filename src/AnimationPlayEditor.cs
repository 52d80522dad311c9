/*
 * Toggles the animator bool "OpenBool" from UI button events and swaps the two buttons, so only
 * the button for the opposite action is visible.
 */
using UnityEngine;
using UnityEngine.UI;

public class AnimationPlayEditor : MonoBehaviour
{

    public Animator anim;

    public static AnimationPlayEditor instance;

    public GameObject ButtonOn;
    public GameObject ButtonOFF;





    void FalseAni()
    {
    }

    public void ButtonEvents(string EVENT)
    {
        // Event strings other than these two match no case and change nothing.
        switch (EVENT)
        {
            case "AnimationOn":
                anim.SetBool("OpenBool", true);
                ButtonOn.SetActive(false);
                ButtonOFF.SetActive(true);
                break;
            case "AnimationOFF":
                anim.SetBool("OpenBool", false);
                ButtonOFF.SetActive(false);
                ButtonOn.SetActive(true);
                break;
        }

    }
}
