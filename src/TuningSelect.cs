/*
 * Drives the garage tuning UI from event strings. ButtonEvents shows one of the Engine,
 * Transmission, Suspensions, Brakes, Tires and Body panels and hides the other five. It also
 * toggles the big and mini views for suspension and camber, and switches between the garage and
 * tuning screens. An arrow hint stays visible until the tuning screen is first opened, a visit
 * recorded in the PlayerPrefs key "ArrowCindir".
 */
using System.Collections.Generic;
using UnityEngine;

public class TuningSelect : MonoBehaviour
{
    public GameObject Engine, Transmission, Suspensions, Brakes, Tires, Body, SuspensionsMini, CamberMini,SuspensionsBig,CamberBig, TuningPanel, GaragePanel, Banner, arrow;

    private void Start()
    {
        // The key is 0 until "TuningEnable" sets it to 1, so the arrow shows only before the first
        // visit. An arrow already on screen stays until the next Start reads the key.
        if (PlayerPrefs.GetInt("ArrowCindir") == 0)
        {
            arrow.SetActive(true);
        }
        else
        {
            arrow.SetActive(false);
        }
    }


    /// <summary>
    /// Called with a string from UI buttons. Matching is case-sensitive, and unknown strings match
    /// no case and change nothing.
    /// </summary>
    public void ButtonEvents(string EVENT)
    {

        switch (EVENT)
        {

            case "EngineEnable":
                Engine.SetActive(true);
                Transmission.SetActive(false);
                Suspensions.SetActive(false);
                Brakes.SetActive(false);
                Tires.SetActive(false);
                Body.SetActive(false);
                break;

            case "TransmissionEnable":
                Engine.SetActive(false);
                Transmission.SetActive(true);
                Suspensions.SetActive(false);
                Brakes.SetActive(false);
                Tires.SetActive(false);
                Body.SetActive(false);
                break;

            // Opening Suspensions also resets the subviews to their mini forms, so a big view left
            // open earlier does not come back.
            case "SuspensionsEnable":
                Engine.SetActive(false);
                Transmission.SetActive(false);
                Suspensions.SetActive(true);
                Brakes.SetActive(false);
                Tires.SetActive(false);
                Body.SetActive(false);
                CamberBig.SetActive(false);
                CamberMini.SetActive(true);
                SuspensionsBig.SetActive(false);
                SuspensionsMini.SetActive(true);
                break;

            case "BrakesEnable":
                Engine.SetActive(false);
                Transmission.SetActive(false);
                Suspensions.SetActive(false);
                Brakes.SetActive(true);
                Tires.SetActive(false);
                Body.SetActive(false);
                break;

            case "TiresEnable":
                Engine.SetActive(false);
                Transmission.SetActive(false);
                Suspensions.SetActive(false);
                Brakes.SetActive(false);
                Tires.SetActive(true);
                Body.SetActive(false);
                break;

            case "BodyEnable":
                Engine.SetActive(false);
                Transmission.SetActive(false);
                Suspensions.SetActive(false);
                Brakes.SetActive(false);
                Tires.SetActive(false);
                Body.SetActive(true);
                break;

            // The big suspension view hides both mini views and the camber views.
            // "SuspensionsEnable" restores the minis.
            case "SusBigPanel":
                SuspensionsBig.SetActive(true);
                SuspensionsMini.SetActive(false);
                CamberBig.SetActive(false);
                CamberMini.SetActive(false);
                break;

            case "CamberBigPanel":
                CamberBig.SetActive(true);
                CamberMini.SetActive(false);
                SuspensionsBig.SetActive(false);
                SuspensionsMini.SetActive(false);
                break;

            // Entering tuning hides the garage and banner and records the first visit.
            // "TuningFalse" restores both panels but leaves the key at 1, so the arrow stays
            // hidden from then on.
            case "TuningEnable":
                TuningPanel.SetActive(true);
                GaragePanel.SetActive(false);
                Banner.SetActive(false);
                PlayerPrefs.SetInt("ArrowCindir", 1);
                

                break;

            case "TuningFalse":
                TuningPanel.SetActive(false);
                GaragePanel.SetActive(true);
                Banner.SetActive(true);
               
                break;

         
        }
        
    }


}
