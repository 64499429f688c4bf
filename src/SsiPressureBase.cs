using System;
using System.ComponentModel;
using Brimeto.Ssi.Interfaces;

namespace Brimeto.Ssi.DriverCommon.Interfaces
{
    /// <summary>
    /// Base for pressure drivers. Only GetPressure is abstract. The Begin/End pair runs it through
    /// AsyncHelper, and EndGetPressure returns the double it produced.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public abstract class SsiPressureBase : ISsiPressure
    {
        public abstract double GetPressure();

        public virtual IAsyncResult BeginGetPressure(AsyncCallback callback, object state)
        {
            // ReSharper disable once RedundantDelegateCreation - Explicit delegate creation is necessary here to force use of the overload taking a state variable.
            return AsyncHelper.BeginMethod<double>(new Func<double>(GetPressure), callback, state);
        }

        /// <summary>
        /// Passes null as the state object.
        /// </summary>
        public virtual IAsyncResult BeginGetPressure(AsyncCallback callback)
        {
            return BeginGetPressure(callback, null);
        }

        public virtual double EndGetPressure(IAsyncResult asyncResult)
        {
            return AsyncHelper.EndMethod<double>(asyncResult);
        }

        public InterfaceType InterfaceType { get { return Brimeto.Ssi.Interfaces.InterfaceType.Pressure; } }
    }
}
