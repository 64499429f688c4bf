using System;
using Brimeto.Ssi.Interfaces.ServiceInfo;

namespace Brimeto.Ssi.DriverCommon.Interfaces.ServiceInfo
{
    /// <summary>
    /// Service information NextServiceDate
    /// </summary>
    public class NextServiceDateInfo : INextServiceDateInfo
    {
        #region Implementation of IServiceInfo<DateTime>

        /// <summary>
        /// Gets the value for the service information
        /// </summary>
        public DateTime Value { get; set; }

        /// <summary>
        /// Gets the service info type.
        /// set to <see cref="ServiceInfoType"/>.NextServiceDate
        /// </summary>
        public ServiceInfoType ServiceInfoType
        {
            // The tag is fixed for the class. SsiServiceInfoBase matches on it, and two
            // ServiceInfos entries returning NextServiceDate make its tag-based GetInfo throw.
            get { return ServiceInfoType.NextServiceDate; }
        }

        #endregion
    }
}
