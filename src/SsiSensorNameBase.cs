using System;
using System.ComponentModel;
using Brimeto.Ssi.Interfaces;
using Brimeto.Ssi.Interfaces.SensorName;

namespace Brimeto.Ssi.DriverCommon.Interfaces
{
    /// <summary>
    /// Base for sensor-name drivers. A subclass implements only SetSensorName and GetSensorName.
    /// The Begin/End pairs wrap those two members and add no logic of their own.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public abstract class SsiSensorNameBase : ISsiSensorName
    {
        public abstract void SetSensorName(string sensorName);
        public abstract string GetSensorName();

        /// <summary>
        /// Not virtual, so every subclass reports SensorName.
        /// </summary>
        public InterfaceType InterfaceType
        {
            get { return Brimeto.Ssi.Interfaces.InterfaceType.SensorName; }
        }

        /// <summary>
        ///     Begins an asynchronous operation to set the sensor name.
        /// </summary>
        /// <param name="sensorName">Identifier to be set as sensor name.</param>
        /// <param name="callback">Method to be called upon completion of the operation.</param>
        /// <param name="state">An object that can be retrieved from the IAsyncResult at completion.</param>
        /// <returns>An IAsyncResult associated with this asynchronous operation.</returns>
        public virtual IAsyncResult BeginSetSensorName(string sensorName, AsyncCallback callback, object state)
        {
            // ReSharper disable once RedundantDelegateCreation - Explicit delegate creation is necessary here to force use of the overload taking a state variable.
            return AsyncHelper.BeginMethod<string>(new Action<string>(SetSensorName), sensorName, callback, state);
        }

        /// <summary>
        ///     Begins an asynchronous operation to set the sensor name.
        /// </summary>
        /// <param name="sensorName">Identifier to be set as sensor name.</param>
        /// <param name="callback">Method to be called upon completion of the operation.</param>
        /// <returns>An IAsyncResult associated with this asynchronous operation.</returns>
        public virtual IAsyncResult BeginSetSensorName(string sensorName, AsyncCallback callback)
        {
            // Delegates to the three-argument overload with null as the state object. Overriding
            // that overload therefore also changes this one.
            return BeginSetSensorName(sensorName, callback, null);
        }

        /// <summary>
        ///     Signals the completion of an asynchronous operation to set the sensor name.
        /// </summary>
        /// <param name="asyncResult">IAsyncResult associated with this asynchronous operation.</param>
        public virtual void EndSetSensorName(IAsyncResult asyncResult)
        {
            // Expects the IAsyncResult returned by BeginSetSensorName. It uses the non-generic
            // EndMethod because SetSensorName returns nothing.
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <summary>
        ///     Begins an asynchronous operation to get the sensor name.
        /// </summary>
        /// <param name="callback">Method to be called upon completion of the operation.</param>
        /// <param name="state">An object that can be retrieved from the IAsyncResult at completion.</param>
        /// <returns>An IAsyncResult associated with this asynchronous operation.</returns>
        public virtual IAsyncResult BeginGetSensorName(AsyncCallback callback, object state)
        {
            // ReSharper disable once RedundantDelegateCreation - Explicit delegate creation is necessary here to force use of the overload taking a state variable.
            return AsyncHelper.BeginMethod<string>(new Func<string>(GetSensorName), callback, state);
        }

        /// <summary>
        ///     Begins an asynchronous operation to get the sensor name.
        /// </summary>
        /// <param name="callback">Method to be called upon completion of the operation.</param>
        /// <returns>An IAsyncResult associated with this asynchronous operation.</returns>
        public virtual IAsyncResult BeginGetSensorName(AsyncCallback callback)
        {
            // Delegates to the two-argument overload with null as the state object.
            return BeginGetSensorName(callback, null);
        }

        /// <summary>
        ///     Signals the completion of an asynchronous operation to get the sensor name.
        /// </summary>
        /// <param name="asyncResult">IAsyncResult associated with this asynchronous operation.</param>
        /// <returns>Result of the method.</returns>
        public virtual string EndGetSensorName(IAsyncResult asyncResult)
        {
            // The type argument string matches the Func<string> handed to BeginMethod in
            // BeginGetSensorName.
            return AsyncHelper.EndMethod<string>(asyncResult);
        }
    }
}
