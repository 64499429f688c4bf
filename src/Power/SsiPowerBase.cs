using System;
using System.Collections.Generic;
using Brimeto.Ssi.Interfaces;
using Brimeto.Ssi.Interfaces.Power;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Power
{
    /// <summary>Base class for sensors that implement the <see cref="ISsiPower"/> interface.</summary>
    public abstract class SsiPowerBase : ISsiPower
    {
        #region Methods

        /// <summary>
        /// Returns only the sources of the requested type; TPowerSource must be a reference type
        /// implementing IPowerSource.
        /// </summary>
        public abstract IEnumerable<TPowerSource> GetPowerSources<TPowerSource>() where TPowerSource : class, IPowerSource;

        #endregion
        #region ISsiPower implementation

        /// <summary>Occurs if the current power source changes.</summary>
        public virtual event EventHandler<PowerSourceEventArgs> CurrentPowerSourceChanged;

        /// <summary>Gets the battery that provides the power to the connected sensors.</summary>
        public virtual IPowerSource CurrentPowerSource { get; protected set; }
        
        /// <summary>
        /// Binds GetPowerSources for this call's type argument and runs it through AsyncHelper.
        /// </summary>
        public virtual IAsyncResult BeginGetPowerSources<TPowerSource>(AsyncCallback callback, object state) where TPowerSource : class, IPowerSource
        {
            return AsyncHelper.BeginMethod(GetPowerSources<TPowerSource>, callback, state);
        }

        /// <summary>
        /// Same as the two-argument overload with a null state object.
        /// </summary>
        public virtual IAsyncResult BeginGetPowerSources<TPowerSource>(AsyncCallback callback) where TPowerSource : class, IPowerSource
        {
            return BeginGetPowerSources<TPowerSource>(callback, null);
        }

        /// <summary>
        /// Use the same type argument as the matching Begin call, since the result is requested as
        /// IEnumerable&lt;TPowerSource&gt;.
        /// </summary>
        public virtual IEnumerable<TPowerSource> EndGetPowerSources<TPowerSource>(IAsyncResult asyncResult) where TPowerSource : class, IPowerSource
        {
            return AsyncHelper.EndMethod<IEnumerable<TPowerSource>>(asyncResult);
        }


        /// <summary>Raises the <see cref="SsiPowerBase.CurrentPowerSourceChanged"/> event.</summary>
        /// <param name="sensor">The <see cref="ISensor"/> that provides the <see cref="ISsiPower"/> instance.</param>
        /// <param name="e">A <see cref="PowerSourceEventArgs"/> that contains the event data.</param>
        protected virtual void OnCurrentPowerSourceChanged(ISensor sensor, PowerSourceEventArgs e)
        {
            // Setting CurrentPowerSource does not raise this; subclasses must call it explicitly.
            // The sender is the given sensor, not this object.
            if (CurrentPowerSourceChanged != null)
                CurrentPowerSourceChanged(sensor, e);
        }

        /// <summary>
        /// Not virtual, so it always reports Power.
        /// </summary>
        public InterfaceType InterfaceType { get { return InterfaceType.Power; } }

        #endregion
    }
}
