/*
 * Settings read by DclApiClient's constructor. BaseUrl, AadeUserId and SubscriptionKey must be
 * non-blank, and Timeout defaults to sixty seconds.
 */
using System;

namespace SmartPark.Dcl
{
    public sealed class DclOptions
    {
        public string BaseUrl { get; set; }          // https://mydataapidev.aade.gr/DCL/ or https://mydatapi.aade.gr/myDATA/DCL/
        public string AadeUserId { get; set; }
        public string SubscriptionKey { get; set; }
        public TimeSpan Timeout { get; set; } = TimeSpan.FromSeconds(60);
    }
}
