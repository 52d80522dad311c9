/*
 * Exposes the most recently awakened instance through a static field.
 */
using UnityEngine;
using UnityEngine.UI;

public class MainMenuAdsButton : MonoBehaviour
{
    public static MainMenuAdsButton instance;

    void Awake()
    {
        instance = this;
    }
}
