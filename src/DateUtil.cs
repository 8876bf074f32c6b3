/*
 * Extension helpers that format a second count as a Chinese duration string, and convert between
 * Unix-second timestamps and local DateTime values.
 */
using System;
using UnityEngine;

public static class DateUtil
{
    public static string ToTimeString(this double time)
    {
        TimeSpan t = TimeSpan.FromSeconds(time);
        // The coarsest nonzero unit leads and the lower units are zero-padded to two digits. For
        // example, 3725 seconds gives 1小时02分钟05秒.
        if (t.Minutes <= 0 && t.Hours <= 0 && t.Days<=0)
        {
            return t.Seconds + "秒";
        }
        else if (t.Hours <= 0 && t.Days<=0)
        {
            return t.Minutes + "分钟" + t.Seconds.ToString("D2") + "秒";
        } else if (t.Days <= 0)
        {
            return t.Hours + "小时" + t.Minutes.ToString("D2") + "分钟" + t.Seconds.ToString("D2") + "秒";
        }
        return t.Days + "天" + t.Hours + "小时"+ t.Minutes.ToString("D2") + "分钟"+ t.Seconds.ToString("D2") + "秒";
    }
    /// <summary>  
    /// UnixTimeStamp → String   
    /// </summary>  
    /// <param name="unixTimestamp"></param>  
    /// <param name="format">转换格式</param>  
    /// <returns></returns>  
    public static string GetUnixTimestampStr(long unixTimestamp, string format = "yyyy-MM-dd")
    {
        return ToDateTime(unixTimestamp).ToString(format);
    }

    /// <summary>  
    /// UnixTimeStamp → DateTime  
    /// </summary>  
    /// <param name="unixTimestamp"></param>  
    /// <returns></returns>  
    public static DateTime ToDateTime(this long unixTimestamp)
    {
        // Seconds are multiplied by 10,000,000 ticks per second. The epoch is built with
        // unspecified kind, so ToLocalTime treats it as UTC before converting.
        return new DateTime(1970, 01, 01, 0, 0, 0, 0).AddTicks(unixTimestamp * 10000000).ToLocalTime();
    }

    /// <summary>  
    /// DateTime → UnixTimeStamp  
    /// </summary>  
    /// <param name="dateTime"></param>  
    /// <returns></returns>  
    public static long ToUnixTimestamp(this DateTime dateTime)
    {
        // The epoch is shifted to local time before subtracting, which mirrors ToDateTime. Integer
        // division drops sub-second ticks, so 1.9 seconds becomes 1.
        return (dateTime - new DateTime(1970, 1, 1, 0, 0, 0, 0).ToLocalTime()).Ticks / 10000000;
    }
}
