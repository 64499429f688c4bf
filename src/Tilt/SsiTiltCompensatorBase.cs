/*
 * Lets a tilt-compensator driver implement only the enabled flag and the synchronous enable and
 * disable operations. The Begin/End pairs here run those operations in the IAsyncResult pattern by
 * passing them to AsyncHelper, and the interface type is fixed to TiltCompensator. Each End method
 * takes the IAsyncResult produced by its own Begin method.
 */
using System;
using Brimeto.Ssi.Interfaces;
using Brimeto.Ssi.Interfaces.Tilt;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Tilt
{
    /// <summary>
    /// This class implements common methods for an ISsiTiltCompensator object.
    /// This class should be inherited by an ISsiTiltCompensator device driver.
    /// </summary>
    public abstract class SsiTiltCompensatorBase : ISsiTiltCompensator
    {
        /// <inheritdoc />
        public abstract bool IsCompensatorEnabled { get; }

        /// <inheritdoc />
        public abstract void EnableCompensator();
        /// <inheritdoc />
        public abstract void DisableCompensator();


        /// <inheritdoc />
        public virtual IAsyncResult BeginEnableCompensator(AsyncCallback callback, object state)
        {
            // Hands the subclass's EnableCompensator to AsyncHelper as a delegate; no device work
            // is done in this class.
            return AsyncHelper.BeginMethod(this.EnableCompensator, callback, state);
        }

        /// <inheritdoc />
        public virtual IAsyncResult BeginEnableCompensator(AsyncCallback callback)
        {
            // Two-argument overload that forwards null as the state.
            return BeginEnableCompensator(callback, null);
        }

        /// <inheritdoc />
        public virtual void EndEnableCompensator(IAsyncResult asyncResult)
        {
            // Uses the non-generic EndMethod because enabling returns no value.
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <inheritdoc />
        public virtual IAsyncResult BeginDisableCompensator(AsyncCallback callback, object state)
        {
            // Mirrors BeginEnableCompensator for DisableCompensator.
            return AsyncHelper.BeginMethod(this.DisableCompensator, callback, state);
        }

        /// <inheritdoc />
        public virtual IAsyncResult BeginDisableCompensator(AsyncCallback callback)
        {
            return BeginDisableCompensator(callback, null);
        }

        /// <inheritdoc />
        public virtual void EndDisableCompensator(IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <summary>
        /// Returns information about this (sub)interface.
        /// </summary>
        public InterfaceType InterfaceType
        {
            get
            {
                // Not virtual, so subclasses cannot report a different interface type.
                return Ssi.Interfaces.InterfaceType.TiltCompensator;
            }
        }
    }
}
