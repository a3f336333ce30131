using System;

/// <summary>A deadline on the clock: set it some seconds after a moment, then ask whether it has passed.</summary>
public class EndTimeUtil
{
    DateTime EndTime = DateTime.MinValue;

    public void SetLeftSecond(DateTime start, int seconds)
    {
        EndTime = start.AddSeconds(seconds);
    }

    public bool IsOverEndTime()
    {
        return DateTime.Now >= EndTime;
    }
}
