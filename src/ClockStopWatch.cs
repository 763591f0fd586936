/*
 * The stopwatch on the clock object: shows the time since it started on its Text until it is
 * stopped.
 */
using UnityEngine;
using UnityEngine.UI;

public class ClockStopWatch : MonoBehaviour
{
    public float pauseStart;

    private Text clockText;
    private float startTime;
    private bool running;

    private void Start()
    {
        clockText = GetComponent<Text>();
        startTime = Time.time;
        running = true;
    }

    private void Update()
    {
        if (running)
        {
            int seconds = (int)(Time.time - startTime);
            clockText.text = seconds / 60 + ":" + (seconds % 60).ToString("00");
        }
    }

    public void StopTheWatch()
    {
        running = false;
    }
}
