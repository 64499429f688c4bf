using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Brimeto.Ssi.Interfaces;
using Brimeto.Ssi.Interfaces.WifiConfiguration;

namespace Brimeto.Ssi.DriverCommon.Interfaces.WifiConfiguration
{
    /// <summary>
    ///     Serviceability Ssi interface for retrieving and setting Wifi parameters.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public abstract class SsiWifiConfigurationBase : ISsiWifiConfiguration
    {
        /// <summary>
        /// These four are supplied by the subclass. Everything else in this class is built on them.
        /// </summary>
        public abstract IEnumerable<WifiParameterType> ListSupportedWifiParameterTypes();
        public abstract IWifiParameter CreateWifiParameter(WifiParameterType parameterType);
        public abstract void SetWifiSettings(WifiSettings settings);
        public abstract WifiSettings GetWifiSettings();

        public InterfaceType InterfaceType
        {
            get { return Brimeto.Ssi.Interfaces.InterfaceType.WifiConfiguration; }
        }

        /// <summary>
        /// Calls ListSupportedWifiParameterTypes on every check and compares with the default
        /// equality of WifiParameterType.
        /// </summary>
        public virtual Boolean IsSupported(WifiParameterType wifiParameterType)
        {
            return ListSupportedWifiParameterTypes().Contains(wifiParameterType);
        }

        /// <summary>
        /// Typed convenience over the abstract factory. The cast of the result throws
        /// InvalidCastException if the override returns an object that is not a TWifiParameter.
        /// </summary>
        public virtual TWifiParameter CreateWifiParameter<TWifiParameter>(WifiParameterType<TWifiParameter> parameterType) where TWifiParameter : IWifiParameter
        {
            return (TWifiParameter) CreateWifiParameter((WifiParameterType) parameterType);
        }

        /// <summary>
        ///     Begins an asynchronous operation to set the station information.
        /// </summary>
        /// <param name="settings"><see cref="WifiSettings"/> containing the ssid, channel and/or restrictions settings to set.</param>
        /// <param name="callback">Method to be called upon completion of the operation.</param>
        /// <param name="state">An object that can be retrieved from the IAsyncResult at completion.</param>
        /// <returns>An IAsyncResult associated with this asynchronous operation.</returns>
        public virtual IAsyncResult BeginSetWifiSettings(WifiSettings settings, AsyncCallback callback, object state)
        {
            // ReSharper disable once RedundantDelegateCreation - Explicit delegate creation is necessary here to force use of the overload taking a state variable.
            return AsyncHelper.BeginMethod<WifiSettings>(new Action<WifiSettings>(SetWifiSettings), settings, callback, state);
        }

        /// <summary>
        ///     Begins an asynchronous operation to set the station information.
        /// </summary>
        /// <param name="settings"><see cref="WifiSettings"/> containing the ssid, channel and/or restrictions settings to set.</param>
        /// <param name="callback">Method to be called upon completion of the operation.</param>
        /// <returns>An IAsyncResult associated with this asynchronous operation.</returns>
        public virtual IAsyncResult BeginSetWifiSettings(WifiSettings settings, AsyncCallback callback)
        {
            // Delegates to the three-argument overload with null as the state object.
            return BeginSetWifiSettings(settings, callback, null);
        }

        /// <summary>
        ///     Signals the completion of an asynchronous operation to set the station information.
        /// </summary>
        /// <param name="asyncResult">IAsyncResult associated with this asynchronous operation.</param>
        public virtual void EndSetWifiSettings(IAsyncResult asyncResult)
        {
            // Expects the IAsyncResult from BeginSetWifiSettings. It uses the non-generic
            // EndMethod because SetWifiSettings returns nothing.
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <summary>
        ///     Begins an asynchronous operation to get the station information.
        /// </summary>
        /// <param name="asyncCallback">Callback method to be called upon completion of the operation.</param>
        /// <param name="state">An object that can be retrieved from the IAsyncResult at completion.</param>
        /// <returns>An IAsyncResult associated with this asynchronous operation.</returns>
        public virtual IAsyncResult BeginGetWifiSettings(AsyncCallback asyncCallback, object state)
        {
            // ReSharper disable once RedundantDelegateCreation - Explicit delegate creation is necessary here to force use of the overload taking a state variable.
            return AsyncHelper.BeginMethod<WifiSettings>(new Func<WifiSettings>(GetWifiSettings), asyncCallback, state);
        }

        /// <summary>
        ///     Begins an asynchronous operation to get the station information.
        /// </summary>
        /// <param name="asyncCallback">Callback method to be called upon completion of the operation.</param>
        /// <returns>An IAsyncResult associated with this asynchronous operation.</returns>
        public virtual IAsyncResult BeginGetWifiSettings(AsyncCallback asyncCallback)
        {
            // Delegates to the two-argument overload with null as the state object.
            return BeginGetWifiSettings(asyncCallback, null);
        }

        /// <summary>
        ///     Signals the completion of an asynchronous operation to get the station information.
        /// </summary>
        /// <param name="asyncResult">IAsyncResult associated with this asynchronous operation.</param>
        /// <returns>Result of the method.</returns>
        public virtual WifiSettings EndGetWifiSettings(IAsyncResult asyncResult)
        {
            // The type argument WifiSettings matches the Func<WifiSettings> passed to BeginMethod
            // in BeginGetWifiSettings.
            return AsyncHelper.EndMethod<WifiSettings>(asyncResult);
        }
    }
}
