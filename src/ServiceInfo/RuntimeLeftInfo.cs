using System;
using Brimeto.Ssi.Interfaces.ServiceInfo;

namespace Brimeto.Ssi.DriverCommon.Interfaces.ServiceInfo
{
    /// <summary>
    /// Service information RuntimeLeftInfo
    /// </summary>
    public class RuntimeLeftInfo : IRuntimeLeftInfo
    {
        #region Implementation of IServiceInfo<TimeSpan>

        /// <summary>
        /// Gets the value for the service information
        /// </summary>
        public TimeSpan Value { get; set; }

        /// <summary>
        /// Gets the service info type.
        /// set to <see cref="ServiceInfoType"/>.RuntimeLeft
        /// </summary>
        public ServiceInfoType ServiceInfoType
        {
            // The tag is fixed per class. A tag-based GetInfo throws if ServiceInfos holds two
            // entries returning RuntimeLeft.
            get { return ServiceInfoType.RuntimeLeft; }
        }

        #endregion
    }
}
