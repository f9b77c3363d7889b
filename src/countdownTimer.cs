using UnityEngine;

public delegate void TimerDoneHandler();

/// <summary>
/// Counts down from its start time while running; at 0 it stops and calls the done action once.
/// CallTimer reaches these methods by name through UnityRuntimeServices.Invoke.
/// </summary>
[System.Serializable]
public class countdownTimer : MonoBehaviour
{

    private float timeLeft;

    private bool running;

    private TimerDoneHandler timerDone;

    public virtual void setStartTime(float startTime)
    {
        timeLeft = startTime;
    }

    public virtual void setTimerDoneAction(TimerDoneHandler action)
    {
        timerDone = action;
    }

    public virtual void setTimerState(bool state)
    {
        running = state;
    }

    public virtual void Update()
    {
        if (!running)
            return;
        timeLeft -= Time.deltaTime;
        if (timeLeft <= 0)
        {
            running = false;
            timerDone();
        }
    }
}
