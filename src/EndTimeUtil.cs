using System;

/// <summary>A deadline on the clock: set it some seconds after a moment, then ask whether it has passed.</summary>
public class EndTimeUtil
{
    DateTime EndTime = DateTime.MinValue;

    public void SetLeftSecond(DateTime start, int seconds)
    {
        // no seconds, no deadline (at full hearts the tick gives no time to a next heart)
        EndTime = seconds > 0 ? start.AddSeconds(seconds) : DateTime.MaxValue;
    }

    public bool IsOverEndTime()
    {
        return DateTime.Now >= EndTime;
    }
}
