/*
 * Buttons step MainSlider up or down by MainInt. The Slider clamps the result to its own minimum
 * and maximum.
 */
using UnityEngine;
using UnityEngine.UI;

public class ValueCount : MonoBehaviour
{
    public Slider MainSlider;
    public float MainInt = 0.1f;

    public void PlusVal()
    {
        MainSlider.value += MainInt;
    }

    public void MinusVal()
    {
        MainSlider.value -= MainInt;
    }
}
