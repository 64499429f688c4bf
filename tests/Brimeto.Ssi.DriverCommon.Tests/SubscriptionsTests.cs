/*
 * Tests the subscriptions base class with a driver that answers every call from one dictionary
 * keyed by two typed SubscriptionType instances. ListSupportedSubscriptionTypes returns the keys
 * and HasSubscription checks membership. GetSubscription indexes the dictionary, so an unknown
 * type throws KeyNotFoundException there.
 */
using System;
using System.Collections.Generic;
using Brimeto.Ssi.DriverCommon.Interfaces.Subscriptions;
using Brimeto.Ssi.Interfaces.Subscriptions;
using Xunit;

namespace Brimeto.Ssi.DriverCommon.Tests
{
    public class SubscriptionsTests
    {
        /// <summary>
        /// Two separate instances of the same generic type; the test relies on them being different
        /// dictionary keys.
        /// </summary>
        private static readonly SubscriptionType<ISubscription> Corrections = new SubscriptionType<ISubscription>();
        private static readonly SubscriptionType<ISubscription> Scanning = new SubscriptionType<ISubscription>();

        private class SubscriptionsDriver : SsiSubscriptionsBase
        {
            public readonly Dictionary<SubscriptionType, ISubscription> Subscriptions = new Dictionary<SubscriptionType, ISubscription>
            {
                { Corrections, new Subscription(Corrections, new DateTime(2026, 1, 1), new DateTime(2027, 1, 1), "RTK") },
                { Scanning, new Subscription(Scanning, new DateTime(2026, 6, 1), new DateTime(2026, 12, 1), "") }
            };

            public override IEnumerable<SubscriptionType> ListSupportedSubscriptionTypes() { return Subscriptions.Keys; }
            public override bool HasSubscription(SubscriptionType subscriptionType) { return Subscriptions.ContainsKey(subscriptionType); }
            public override ISubscription GetSubscription(SubscriptionType subscriptionType) { return Subscriptions[subscriptionType]; }
        }

        [Fact]
        public void SubscriptionByTypedKeyDirectlyAndThroughTheAsyncPair()
        {
            var driver = new SubscriptionsDriver();

            // Cast to the concrete Subscription to read Start, End and Option, which the test
            // checks against the values stored for Corrections.
            var subscription = (Subscription)driver.GetSubscription(Corrections);
            // The generic End method returns the stored Scanning entry itself, as Same shows.
            Assert.Same(driver.Subscriptions[Scanning], driver.EndGetSubscription<ISubscription>(driver.BeginGetSubscription(Scanning, null)));

            Assert.Same(Corrections, subscription.SubscriptionType);
            Assert.Equal(new DateTime(2026, 1, 1), subscription.Start);
            Assert.Equal(new DateTime(2027, 1, 1), subscription.End);
            Assert.Equal("RTK", subscription.Option);
        }
    }
}
