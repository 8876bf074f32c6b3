// Stand-in for Unity Analytics (UnityEngine.Analytics): keeps what it is sent and answers Ok, or AnalyticsDisabled when off
using System.Collections.Generic;

namespace UnityEngine.Analytics
{
    public enum AnalyticsResult
    {
        Ok,
        NotInitialized,
        AnalyticsDisabled,
        TooManyItems,
        SizeLimitReached,
        TooManyRequests,
        InvalidData,
        UnsupportedPlatform,
    }

    public enum Gender
    {
        Male,
        Female,
        Unknown,
    }

    public static class PerformanceReporting
    {
    }

    public static class Analytics
    {
        public static bool limitUserTracking { get; set; }
        public static bool deviceStatsEnabled { get; set; }

        public static bool enabled { get; set; } = true;

        // Stand-in only: what the service was sent while enabled.
        public static string userId { get; private set; }
        public static Gender userGender { get; private set; }
        public static int userBirthYear { get; private set; }
        public static readonly List<KeyValuePair<string, object>> events = new List<KeyValuePair<string, object>>();

        /// <summary>
        /// Unity's Analytics queues events for its service and can refuse them with TooManyItems or
        /// SizeLimitReached. This stub sends nothing and never checks limits; it only appends to
        /// events while enabled is true.
        /// </summary>
        static AnalyticsResult Keep(string name, object data)
        {
            if (!enabled)
            {
                return AnalyticsResult.AnalyticsDisabled;
            }
            events.Add(new KeyValuePair<string, object>(name, data));
            return AnalyticsResult.Ok;
        }

        /// <summary>
        /// Unity's FlushEvents sends queued events at once, whereas here nothing is sent and events
        /// keeps every entry.
        /// </summary>
        public static AnalyticsResult FlushEvents()
        {
            return enabled ? AnalyticsResult.Ok : AnalyticsResult.AnalyticsDisabled;
        }

        public static AnalyticsResult SetUserId(string userId)
        {
            if (!enabled) return AnalyticsResult.AnalyticsDisabled;
            Analytics.userId = userId;
            return AnalyticsResult.Ok;
        }

        public static AnalyticsResult SetUserGender(Gender gender)
        {
            if (!enabled) return AnalyticsResult.AnalyticsDisabled;
            userGender = gender;
            return AnalyticsResult.Ok;
        }

        public static AnalyticsResult SetUserBirthYear(int birthYear)
        {
            if (!enabled) return AnalyticsResult.AnalyticsDisabled;
            userBirthYear = birthYear;
            return AnalyticsResult.Ok;
        }

        public static AnalyticsResult Transaction(string productId, decimal amount, string currency)
        {
            return Transaction(productId, amount, currency, null, null, false);
        }

        public static AnalyticsResult Transaction(string productId, decimal amount, string currency, string receiptPurchaseData, string signature)
        {
            return Transaction(productId, amount, currency, receiptPurchaseData, signature, false);
        }

        public static AnalyticsResult Transaction(string productId, decimal amount, string currency, string receiptPurchaseData, string signature, bool usingIAPService)
        {
            return Keep("Transaction", new Dictionary<string, object>
            {
                { "productId", productId },
                { "amount", amount },
                { "currency", currency },
                { "receiptPurchaseData", receiptPurchaseData },
                { "signature", signature },
                { "usingIAPService", usingIAPService },
            });
        }

        public static AnalyticsResult CustomEvent(string customEventName)
        {
            return Keep(customEventName, null);
        }

        public static AnalyticsResult CustomEvent(string customEventName, IDictionary<string, object> eventData)
        {
            return Keep(customEventName, eventData);
        }

        public static AnalyticsResult CustomEvent(string customEventName, Vector3 position)
        {
            return Keep(customEventName, position);
        }
    }
}
