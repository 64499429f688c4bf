using System;
using Brimeto.Ssi.Interfaces.ServiceInfo;

namespace Brimeto.Ssi.DriverCommon.Interfaces.ServiceInfo
{
    /// <summary>
    /// Service information RuntimeInfo
    /// </summary>
    public class RuntimeInfo : IRuntimeInfo
    {
        #region Implementation of IServiceInfo<TimeSpan>

        /// <summary>
        /// Gets the value for the service information
        /// </summary>
        public TimeSpan Value { get; set; }

        /// <summary>
        /// Gets the service info type.
        /// set to <see cref="ServiceInfoType"/>.Runtime
        /// </summary>
        public ServiceInfoType ServiceInfoType
        {
            // This constant tag is the lookup key. Two entries reporting Runtime in one list make
            // the tag-based GetInfo throw.
            get { return ServiceInfoType.Runtime; }
        }

        #endregion
    }
}
