using System;
using System.Collections.Generic;
using Brimeto.Ssi.Interfaces;
using Brimeto.Ssi.Interfaces.Subscriptions;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Subscriptions
{
    /// <summary>
    /// This class implements common methods for an ISsiSubscriptions object.
    /// This class should be inherited by an ISsiSubscriptions device driver.
    /// </summary>
    public abstract class SsiSubscriptionsBase : ISsiSubscriptions
    {
        /// <inheritdoc />
        public abstract IEnumerable<SubscriptionType> ListSupportedSubscriptionTypes();
        /// <inheritdoc />
        public abstract bool HasSubscription(SubscriptionType subscriptionType);
        /// <inheritdoc />
        public abstract ISubscription GetSubscription(SubscriptionType subscriptionType);

        /// <summary>
        /// Gets the subscriptions info of the sensor
        /// </summary>
        /// <typeparam name="TSubscription">The type of the specific subscription</typeparam>
        /// <param name="subscriptionType">Identify the subscription</param>
        /// <returns>Returns the specified subscription information</returns>
        public virtual TSubscription GetSubscription<TSubscription>(SubscriptionType<TSubscription> subscriptionType)
            where TSubscription : ISubscription
        {
            // The typed key is used as its untyped form; if the driver returns a subscription of
            // another type, the cast throws InvalidCastException.
            return (TSubscription)GetSubscription((SubscriptionType)subscriptionType);
        }

        /// <inheritdoc />
        public virtual IAsyncResult BeginGetSubscription<TSubscription>(SubscriptionType<TSubscription> subscriptionType, AsyncCallback callback, object state) where TSubscription : class, ISubscription
        {
            // The asynchronous form requires TSubscription to be a class, which is stricter than
            // the synchronous GetSubscription<TSubscription>.
            return AsyncHelper.BeginMethod(this.GetSubscription<TSubscription>, subscriptionType, callback, state);
        }

        /// <inheritdoc />
        public virtual IAsyncResult BeginGetSubscription<TSubscription>(SubscriptionType<TSubscription> subscriptionType, AsyncCallback callback) where TSubscription : class, ISubscription
        {
            // No user state is attached, so IAsyncResult.AsyncState is null.
            return BeginGetSubscription<TSubscription>(subscriptionType, callback, null);
        }

        /// <inheritdoc />
        public virtual TSubscription EndGetSubscription<TSubscription>(IAsyncResult asyncResult)
            where TSubscription : class, ISubscription
        {
            // TSubscription must match the type used in BeginGetSubscription, or the stored result
            // cannot be returned as this type.
            return AsyncHelper.EndMethod<TSubscription>(asyncResult);
        }

        /// <summary>
        /// Returns information about this (sub)interface.
        /// </summary>
        public InterfaceType InterfaceType
        {
            get
            {
                return Ssi.Interfaces.InterfaceType.Subscriptions;
            }
        }
    }
}
