using System;
using Brimeto.Ssi.Interfaces.Subscriptions;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Subscriptions
{
    /// <summary>
    /// Class for the common subscription information
    /// </summary>
    public class Subscription : ISubscription
    {
        /// <summary>
        /// Creates a subscription object
        /// </summary>
        /// <param name="subscriptionType">Identifies the subscription that was renewed.</param>
        /// <param name="start">Start time of the subscription.</param>
        /// <param name="end">End time of the subscription.</param>
        /// <param name="option">Additional specialized information about the subscription.</param>
        public Subscription(SubscriptionType subscriptionType, DateTime start, DateTime end, string option)
        {
            // Values are stored as given, with no check that end follows start, and cannot change
            // after construction.
            End = end;
            Start = start;
            SubscriptionType = subscriptionType;
            Option = option;
        }

        /// <inheritdoc />
        public SubscriptionType SubscriptionType { get; private set; }

        /// <inheritdoc />
        public DateTime Start { get; private set; }

        /// <inheritdoc />
        public DateTime End { get; private set; }

        /// <inheritdoc />
        public string Option { get; private set; }
    }
}
