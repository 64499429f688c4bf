// Stand-in for the maker's Brimeto.Ssi.Interfaces assembly: only what src/, its tests and its example use of it.
namespace Brimeto.Ssi.Interfaces.Subscriptions
{
    /// <summary>Gives the subscriptions of the sensor.</summary>
    public interface ISsiSubscriptions
    {
    }

    /// <summary>A subscription of the sensor.</summary>
    public interface ISubscription
    {
    }

    /// <summary>The key of a subscription.</summary>
    public class SubscriptionType
    {
        internal SubscriptionType()
        {
        }
    }

    /// <summary>The key of a subscription of the type <typeparamref name="T"/>.</summary>
    public sealed class SubscriptionType<T> : SubscriptionType where T : ISubscription
    {
    }
}
