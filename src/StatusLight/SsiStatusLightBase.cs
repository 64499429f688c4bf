/*
 * Gives status-light drivers a base class in which a subclass supplies four abstract members:
 * listing supported light types, creating a configuration, and reading and writing configurations.
 * It inherits the rest. IsSupported is answered from the supported-type list. The Begin/End pairs
 * expose configuration reads and writes in the IAsyncResult pattern by passing the abstract
 * synchronous methods to AsyncHelper, and each End call takes the IAsyncResult from its own Begin
 * call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Ssi.Interfaces;
using Brimeto.Ssi.Interfaces.StatusLight;

namespace Brimeto.Ssi.DriverCommon.Interfaces.StatusLight
{
    /// <summary>
    /// This class implements common methods for an ISsiStatusLight object.
    /// This class should be inherited by an ISsiStatusLight device driver.
    /// </summary>
    public abstract class SsiStatusLightBase : ISsiStatusLight
    {
        /// <inheritdoc />
        public abstract IEnumerable<StatusLightType> ListSupportedStatusLightTypes();
        /// <inheritdoc />
        public abstract IStatusLightConfiguration CreateStatusLightConfiguration(StatusLightType type);
        /// <inheritdoc />
        public abstract IEnumerable<IStatusLightConfiguration> GetStatusLightConfiguration();

        /// <inheritdoc />
        public abstract void SetStatusLightConfiguration(IEnumerable<IStatusLightConfiguration> statusLightConfiguration);

        /// <inheritdoc />
        public virtual bool IsSupported(StatusLightType type)
        {
            // Calls ListSupportedStatusLightTypes on every check, so the answer follows whatever
            // list the subclass returns at that moment.
            return ListSupportedStatusLightTypes().Contains(type);
        }

        /// <inheritdoc />
        public virtual IAsyncResult BeginGetStatusLightConfiguration(AsyncCallback asyncCallback, object state)
        {
            // Passes the abstract getter as a delegate, so the subclass's
            // GetStatusLightConfiguration does the actual work.
            return AsyncHelper.BeginMethod(this.GetStatusLightConfiguration, asyncCallback, state);
        }

        /// <inheritdoc />
        public virtual IAsyncResult BeginGetStatusLightConfiguration(AsyncCallback asyncCallback)
        {
            // Overload without state; forwards null as the state object.
            return BeginGetStatusLightConfiguration(asyncCallback, null);
        }

        /// <inheritdoc />
        public virtual IEnumerable<IStatusLightConfiguration> EndGetStatusLightConfiguration(IAsyncResult asyncResult)
        {
            // Takes the IAsyncResult returned by BeginGetStatusLightConfiguration and retrieves
            // the configurations through AsyncHelper.
            return AsyncHelper.EndMethod<IEnumerable<IStatusLightConfiguration>>(asyncResult);
        }

        /// <inheritdoc />
        public virtual IAsyncResult BeginSetStatusLightConfiguration(IEnumerable<IStatusLightConfiguration> statusLightConfiguration, AsyncCallback asyncCallback, object state)
        {
            // The configuration collection is handed to AsyncHelper together with the setter
            // delegate rather than read here.
            return AsyncHelper.BeginMethod(this.SetStatusLightConfiguration, statusLightConfiguration, asyncCallback, state);
        }
        /// <inheritdoc />
        public virtual IAsyncResult BeginSetStatusLightConfiguration(IEnumerable<IStatusLightConfiguration> statusLightConfiguration, AsyncCallback asyncCallback)
        {
            return BeginSetStatusLightConfiguration(statusLightConfiguration, asyncCallback, null);
        }

        /// <inheritdoc />
        public virtual void EndSetStatusLightConfiguration(IAsyncResult asyncResult)
        {
            // Uses the non-generic EndMethod because the setter returns no value.
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <summary>
        /// Returns information about this (sub)interface.
        /// </summary>
        public InterfaceType InterfaceType
        {
            get
            {
                // Not virtual, so every subclass reports the StatusLight interface type.
                return Ssi.Interfaces.InterfaceType.StatusLight;
            }
        }
    }
}
