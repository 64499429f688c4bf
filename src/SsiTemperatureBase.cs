using System;
using System.ComponentModel;
using Brimeto.Ssi.Interfaces;

namespace Brimeto.Ssi.DriverCommon.Interfaces
{
    /// <summary>
    /// Base for temperature drivers. Only GetTemperature is abstract. The Begin/End pair runs it
    /// through AsyncHelper, and EndGetTemperature returns the double it produced.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public abstract class SsiTemperatureBase : ISsiTemperature
    {
        public abstract double GetTemperature();

        public virtual IAsyncResult BeginGetTemperature(AsyncCallback callback, object state)
        {
            // ReSharper disable once RedundantDelegateCreation - Explicit delegate creation is necessary here to force use of the overload taking a state variable.
            return AsyncHelper.BeginMethod<double>(new Func<double>(GetTemperature), callback, state);
        }

        /// <summary>
        /// Passes null as the state object.
        /// </summary>
        public virtual IAsyncResult BeginGetTemperature(AsyncCallback callback)
        {
            return BeginGetTemperature(callback, null);
        }

        public virtual double EndGetTemperature(IAsyncResult asyncResult)
        {
            return AsyncHelper.EndMethod<double>(asyncResult);
        }

        public InterfaceType InterfaceType { get { return Brimeto.Ssi.Interfaces.InterfaceType.Temperature; } }
    }
}
