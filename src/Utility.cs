using System;

public static class Utility
{
    /// <summary>
    /// Time since 1970 on the local clock, in seconds or else in milliseconds; the award timer's
    /// start and countdown are kept on it.
    /// </summary>
    public static double GetTimeStamp(bool isSecond)
    {
        TimeSpan span = DateTime.Now - new DateTime(1970, 1, 1, 0, 0, 0, 0);
        return isSecond ? span.TotalSeconds : span.TotalMilliseconds;
    }

    /// <summary>
    /// A countdown text, e.g. 14399 gives "03:59:59".
    /// </summary>
    public static string GetSecondString(int second)
    {
        return string.Format("{0:00}:{1:00}:{2:00}", second / 3600, second % 3600 / 60, second % 60);
    }
}
