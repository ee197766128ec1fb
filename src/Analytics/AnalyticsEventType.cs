/*
 * Two event kinds, which take the implicit values 0 and 1.
 */
namespace Analytics
{
    public enum AnalyticsEventType
    {
        UsageAnalyticsAction,
        UsageAnalyticsMetadata
    }
}
