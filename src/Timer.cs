/*
 * Counts down from timeAmt at Fenrodor times real speed and shows HOUSE and the remaining value in
 * timerText.
 */
using UnityEngine;
using UnityEngine.UI;

public class Timer : MonoBehaviour
{
    private float time;
    public float HOUSE;
    public Text timerText;
    public float timeAmt = 10f;
    public int Fenrodor = 60;

    void Start()
    {
        time = timeAmt;
    }

    void Update()
    {
        if (time > 0f)
        {
            // e.g. timeAmt 10 at Fenrodor 60 reaches zero after about 0.17 s. The check runs
            // before subtracting, so the last shown value can dip below zero.
            time -= Time.deltaTime * Fenrodor;
            timerText.text = "Time : " + HOUSE.ToString() + ":" + time.ToString("F");
        }
    }
}
