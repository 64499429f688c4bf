using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Ssi.Interfaces;
using Brimeto.Ssi.Interfaces.StartupConfiguration;

namespace Brimeto.Ssi.DriverCommon.Interfaces.StartupConfiguration
{
    /// <summary>
    /// This base class can be inherited by an instrument driver to inherit a basic implementation of the
    /// ASynchronous methods of <see cref="ISsiStartupConfiguration"/>
    /// </summary>
    public abstract class SsiStartupConfigurationBase : Brimeto.Ssi.Interfaces.StartupConfiguration.ISsiStartupConfiguration
    {
        #region Implementation of ISsiStartupConfiguration

        /// <summary>
        /// List the startup modes the instrument supports
        /// </summary>
        /// <returns>A collection of supported startup modes</returns>
        public abstract IEnumerable<StartupMode> ListSupportedStartupModes();

        /// <summary>
        /// Get the current startup mode of an instrument
        /// </summary>
        /// <returns>A value from <see cref="StartupMode"/> representing the current startup mode</returns>
        public abstract StartupMode GetStartupMode();

        /// <summary>
        /// Set the startup mode on the instrument
        /// </summary>
        /// <param name="startupMode">The startup mode to set</param>
        /// <remarks>The set startup mode is remembered between power cycles</remarks>
        public abstract void SetStartupMode(StartupMode startupMode);

        /// <summary>
        /// Will find out if the instrument supports a specific startup mode
        /// </summary>
        /// <param name="mode">A startup mode</param>
        /// <returns>True if the instrument supports the startup mode, otherwise false</returns>
        public virtual bool IsSupported(StartupMode mode)
        {
            // The supported modes are listed afresh on each call. A mode absent from that list
            // returns false rather than throwing.
            return ListSupportedStartupModes().Contains(mode);
        }

        #endregion

        #region Implementation of ISsiStartupConfiguration asynchronous methods

        /// <summary>
        /// Starts an asynchronous operation for getting the setup mode.
        /// </summary>
        /// <param name="asyncCallback">An optional asynchronous callback to invoke when the setup mode has been retrieved.</param>
        /// <param name="state">State for the operation.</param>
        /// <returns>An <see cref="IAsyncResult"/> representing the current state of the asynchronous setup mode operation.</returns>
        public virtual IAsyncResult BeginGetStartupMode(AsyncCallback asyncCallback, object state)
        {
            // SetStartupMode also uses BeginMethod<StartupMode>. Here no argument is passed, so
            // StartupMode is the result type of GetStartupMode.
            return AsyncHelper.BeginMethod<StartupMode>(GetStartupMode, asyncCallback, state);
        }

        /// <summary>
        /// Starts an asynchronous operation for getting the setup mode.
        /// </summary>
        /// <param name="asyncCallback">An optional asynchronous callback, to invoke when the
        /// setup mode has been retrieved.</param>
        /// <returns>An <see cref="T:System.IAsyncResult"/> representing the current state of
        /// the asynchronous setup mode operation.</returns>
        public virtual IAsyncResult BeginGetStartupMode(AsyncCallback asyncCallback)
        {
            // This resolves to the two-argument overload with a null state.
            return BeginGetStartupMode(asyncCallback, null);
        }

        /// <summary>
        /// Waits for the asynchronous operation for getting the setup mode to complete.
        /// This method will block until the operation has completed.
        /// </summary>
        /// <param name="asyncResult">A reference to the outstanding asynchronous operation.</param>
        /// <returns>Returns the setup mode</returns>
        public virtual StartupMode EndGetStartupMode(IAsyncResult asyncResult)
        {
            // This returns the StartupMode produced by GetStartupMode for this asyncResult, so
            // pass the result from BeginGetStartupMode, not from BeginSetStartupMode.
            return AsyncHelper.EndMethod<StartupMode>(asyncResult);
        }

        /// <summary>
        /// Starts an asynchronous operation for setting the setup mode.
        /// </summary>
        /// <param name="startupMode">The startup mode</param>
        /// <param name="asyncCallback">An optional asynchronous callback, to invoke when the
        /// setup mode has been set.</param>
        /// <param name="state">State for the operation.</param>
        /// <returns>An <see cref="T:System.IAsyncResult"/> representing the current state of
        /// the asynchronous setup mode operation.</returns>
        public virtual IAsyncResult BeginSetStartupMode(StartupMode startupMode, AsyncCallback asyncCallback, object state)
        {
            // Here the type argument is the parameter type, not a result. SetStartupMode takes a
            // StartupMode and returns nothing, so the method group converts to an action over
            // startupMode.
            return AsyncHelper.BeginMethod<StartupMode>(SetStartupMode, startupMode, asyncCallback, state);
        }

        /// <summary>
        /// Starts an asynchronous operation for setting the setup mode.
        /// </summary>
        /// <param name="startupMode">The startup mode</param>
        /// <param name="asyncCallback">An optional asynchronous callback, to invoke when the
        /// setup mode has been set.</param>
        /// <returns>An <see cref="T:System.IAsyncResult"/> representing the current state of
        /// the asynchronous setup mode operation.</returns>
        public virtual IAsyncResult BeginSetStartupMode(StartupMode startupMode, AsyncCallback asyncCallback)
        {
            // This resolves to the three-argument overload with a null state.
            return BeginSetStartupMode(startupMode, asyncCallback, null);
        }

        /// <summary>
        /// Waits for the asynchronous operation for setting the setup mode to complete.
        /// This method will block until the operation has completed.
        /// </summary>
        /// <param name="asyncResult">A reference to the outstanding asynchronous operation.</param>
        public virtual void EndSetStartupMode(IAsyncResult asyncResult)
        {
            // The non-generic EndMethod is used because setting yields no value. Pass the
            // IAsyncResult returned by BeginSetStartupMode.
            AsyncHelper.EndMethod(asyncResult);
        }

        #endregion

        #region Implementation of ISsiInterface

        /// <summary>
        /// Gets the interface type, StartupConfiguration, for this interface
        /// </summary>
        public InterfaceType InterfaceType
        {
            get { return Brimeto.Ssi.Interfaces.InterfaceType.StartupConfiguration; }
        }

        #endregion
    }
}
