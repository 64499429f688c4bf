// Stand-in for the maker's Brimeto.Ssi.Interfaces assembly: only what src/, its tests and its example use of it.
using System;

namespace Brimeto.Ssi.Interfaces.ServiceInfo
{
    /// <summary>Gives the service information of the sensor.</summary>
    public interface ISsiServiceInfo
    {
    }

    /// <summary>A service information.</summary>
    public interface IServiceInfo
    {
        /// <summary>Gets the key of the information.</summary>
        ServiceInfoType ServiceInfoType { get; }
    }

    /// <summary>A service information with its value.</summary>
    public interface IServiceInfo<T> : IServiceInfo
    {
        /// <summary>Gets the value of the information.</summary>
        T Value { get; }
    }

    /// <summary>The date of the next service.</summary>
    public interface INextServiceDateInfo : IServiceInfo<DateTime>
    {
    }

    /// <summary>The runtime of the sensor.</summary>
    public interface IRuntimeInfo : IServiceInfo<TimeSpan>
    {
    }

    /// <summary>The runtime left until the next service.</summary>
    public interface IRuntimeLeftInfo : IServiceInfo<TimeSpan>
    {
    }

    /// <summary>Whether a service is required.</summary>
    public interface IServiceRequiredInfo : IServiceInfo<bool>
    {
    }

    /// <summary>The key of a service information; each key is a single instance.</summary>
    public class ServiceInfoType
    {
        /// <summary>The key of <see cref="INextServiceDateInfo"/>.</summary>
        public static readonly ServiceInfoType<INextServiceDateInfo> NextServiceDate = new ServiceInfoType<INextServiceDateInfo>();

        /// <summary>The key of <see cref="IRuntimeInfo"/>.</summary>
        public static readonly ServiceInfoType<IRuntimeInfo> Runtime = new ServiceInfoType<IRuntimeInfo>();

        /// <summary>The key of <see cref="IRuntimeLeftInfo"/>.</summary>
        public static readonly ServiceInfoType<IRuntimeLeftInfo> RuntimeLeft = new ServiceInfoType<IRuntimeLeftInfo>();

        /// <summary>The key of <see cref="IServiceRequiredInfo"/>.</summary>
        public static readonly ServiceInfoType<IServiceRequiredInfo> ServiceRequired = new ServiceInfoType<IServiceRequiredInfo>();

        internal ServiceInfoType()
        {
        }
    }

    /// <summary>The key of a service information of the type <typeparamref name="T"/>.</summary>
    public sealed class ServiceInfoType<T> : ServiceInfoType where T : IServiceInfo
    {
        internal ServiceInfoType()
        {
        }
    }
}
