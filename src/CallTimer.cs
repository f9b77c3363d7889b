/*
 * Sets up the countdownTimer on this object with a start time of 90 and a done handler that writes
 * "done!" into this object's GUIText, then switches the timer on.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class CallTimer : MonoBehaviour
{
	public countdownTimer o_countdownTimer;

	public TimerDoneHandler f_timerdone;

	public CallTimer()
	{
		// The delegate is built in the constructor, so it exists before Main hands it to the
		// timer.
		this.f_timerdone = new TimerDoneHandler(this.timerDone);
	}

	public virtual void timerDone()
	{
		guiText.text = "done!";
	}

	public virtual void Main()
	{
		this.o_countdownTimer = (countdownTimer)GetComponent(typeof(countdownTimer));
		// These are late-bound calls by method name, so the strings must match the timer's method
		// names.
		UnityRuntimeServices.Invoke(this.o_countdownTimer, "setStartTime", new object[] { 90f }, typeof(MonoBehaviour));
		UnityRuntimeServices.Invoke(this.o_countdownTimer, "setTimerDoneAction", new object[] { this.f_timerdone }, typeof(MonoBehaviour));
		UnityRuntimeServices.Invoke(this.o_countdownTimer, "setTimerState", new object[] { true }, typeof(MonoBehaviour));
	}
}
