using Brimeto.Ssi.Interfaces.ServiceInfo;

namespace Brimeto.Ssi.DriverCommon.Interfaces.ServiceInfo
{
    /// <summary>
    /// Service information ServiceRequired
    /// </summary>
    public class ServiceRequiredInfo : IServiceRequiredInfo
    {
        #region Implementation of IServiceInfo<bool>

        /// <summary>
        /// Gets the value for the service information
        /// </summary>
        public bool Value { get; set; }

        /// <summary>
        /// Gets the service info type.
        /// set to <see cref="ServiceInfoType"/>.ServiceRequired
        /// </summary>
        public ServiceInfoType ServiceInfoType
        {
            // This is a constant lookup key. Two entries returning ServiceRequired make
            // SingleOrDefault in the tag-based GetInfo throw.
            get { return ServiceInfoType.ServiceRequired; }
        }

        #endregion
    }
}
