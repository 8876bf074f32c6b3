/*
 * Exposes Unity Analytics through a static facade. Each property reads and writes the matching
 * Analytics flag, and each method returns the AnalyticsResult of the corresponding Analytics call.
 * The dictionary overload of CustomEvent also writes the event name and every key/value pair to
 * the error log before sending. CustomEventPos passes a Vector3 position to the Analytics
 * CustomEvent overload that accepts one.
 */
using UnityEngine;
using UnityEngine.Analytics;
using System.Collections.Generic;

/// <summary>
/// This class wraps the UnityEngine.Analytics.Analytics class
/// </summary>
public static class GameAnalytics {

    public static bool limitUserTracking{get{return Analytics.limitUserTracking;} set {Analytics.limitUserTracking = value;}}
    public static bool deviceStatsEnabled{get{return Analytics.deviceStatsEnabled;} set {Analytics.deviceStatsEnabled = value;}}
    public static bool enabled{get{return Analytics.enabled;} set {Analytics.enabled = value;}}

    public static AnalyticsResult FlushEvents()
    {
        return Analytics.FlushEvents();
    }

    public static AnalyticsResult SetUserId(string userId)
    {
        return Analytics.SetUserId(userId);
    }

    public static AnalyticsResult SetUserGender(Gender gender)
    {
        return Analytics.SetUserGender(gender);
    }

    public static AnalyticsResult SetUserBirthYear(int birthYear)
    {
        return Analytics.SetUserBirthYear(birthYear);
    }

    public static AnalyticsResult Transaction(string productId, decimal amount, string currency)
    {
        return Analytics.Transaction(productId, amount, currency);
    }

    public static AnalyticsResult Transaction(string productId, decimal amount, string currency, string receiptPurchaseData, string signature)
    {
        return Analytics.Transaction(productId, amount, currency, receiptPurchaseData, signature);
    }

    public static AnalyticsResult Transaction(string productId, decimal amount, string currency, string receiptPurchaseData, string signature, bool usingIAPService)
    {
        return Analytics.Transaction(productId, amount, currency, receiptPurchaseData, signature, usingIAPService);
    }

    public static AnalyticsResult CustomEvent(string customEventName)
    {
        return Analytics.CustomEvent(customEventName);
    }


    public static AnalyticsResult CustomEvent(string customEventName, Dictionary<string, object> eventData)
    {
        // Builds one multi-line log entry: the event name, then one "key:value" line per
        // dictionary entry. A null eventData throws in the loop, before Analytics is ever called.
        var sb = new System.Text.StringBuilder();
        sb.AppendLine(customEventName);
        foreach(var item in eventData)
        {
            sb.AppendFormat("{0}:{1}\n",item.Key,item.Value);
        }
        // Logging happens before the send, so the entry is written whatever result Analytics later
        // returns.
        Debug.LogError(sb);
        return Analytics.CustomEvent(customEventName, eventData);
    }

    public static AnalyticsResult CustomEventPos(string customEventName, Vector3 position)
    {
        return Analytics.CustomEvent(customEventName, position);
    }


}
