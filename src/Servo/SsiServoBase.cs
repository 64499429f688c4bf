using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Ssi.Interfaces;
using Brimeto.Ssi.Interfaces.Servo;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Servo
{
    /// <summary>
    /// Servo interface base class
    /// </summary>
    public abstract class SsiServoBase : ISsiServo
    {
        /// <summary>
        /// The TurnToState
        /// </summary>
        private TurnToState _turntoState;

        /// <summary>
        /// Initializes a new instance of the <see cref="SsiServoBase"/> class.
        /// </summary>
        protected SsiServoBase()
        {
            // The constructor writes the field, not the property. No TurnToStateChanged is raised
            // during construction, before any handler could subscribe.
            _turntoState = TurnToState.Idle;
        }

        #region Implementation of ISsiServo

        /// <summary>
        /// List the types of turn to parameters the instrument supports
        /// </summary>
        /// <returns>A collection of supported turn to parameter types</returns>
        public abstract IEnumerable<TurnToParameterType> ListSupportedTurnToParameterTypes();

        /// <summary>
        /// List the types of turn to features the instrument supports
        /// </summary>
        /// <param name="turnToParameterType">The type of turn to parameter</param>
        /// <returns>A collection of supported turn to feature types</returns>
        public abstract IEnumerable<TurnToFeatureType> ListSupportedTurnToFeatureTypes(TurnToParameterType turnToParameterType);

        /// <summary>
        /// Create a turn to parameter of the given type which is supported by this implementation
        /// </summary>
        /// <returns>A instance implementing <see cref="ITurnToParameter"/></returns>
        public abstract ITurnToParameter CreateTurnToParameter(TurnToParameterType turnToParameterType);

        /// <summary>
        /// Create a turn to feature of the given type which is supported by this implementation
        /// </summary>
        /// <returns>A instance implementing <see cref="ITurnToFeature"/></returns>
        public abstract ITurnToFeature CreateTurnToFeature(TurnToFeatureType turnToFeatureType);

        /// <summary>
        /// Turn the instrument to a specific position
        /// </summary>
        /// <param name="parameter">A turn to parameter detailing the turn. The parameter is created by the  <see cref="CreateTurnToParameter"/>.</param>
        /// <exception cref="SsiInvalidOperationException">Thrown when trying and turn the instrument without raw images available</exception>
        /// <exception cref="SsiTimedOutException">Thrown when the instrument reaches the timeout in TurnTo</exception>
        public abstract void TurnTo(ITurnToParameter parameter);

        /// <summary>
        /// Turn the instrument to a specific position
        /// </summary>
        /// <param name="turnToSettings">The settings used to perform the turn to</param>
        /// <exception cref="SsiInvalidOperationException">Thrown when trying and turn the instrument without raw images available</exception>
        /// <exception cref="NullReferenceException">thrown when there is missing required data.</exception>
        /// <exception cref="ArgumentException">thrown when an argument is invalid.</exception>
        public abstract void TurnTo(TurnToSettings turnToSettings);

        /// <summary>
        /// Cancel a turn to operation. If no turn is currently in progress, this method has no effect.
        /// </summary>
        /// <remarks>
        /// If the turn to was cancelled, the method targeted with BeginTurnTo return without throwing an exception even if it was waiting until the turn to had completed.
        /// <para>
        /// If TurnTo has been invoked using the synchronous method, the exception <see cref="SsiNotSupportedException"/> will be thrown.
        /// </para>
        /// <para>
        /// If TurnTo has been invoked using the asynchronous methods, and CancelTurnTo has been invoked before the turnto has completed, the
        /// method given in the callback function will be completed and EndTurnTo will not throw an exception. If the Callback function never is
        /// started, a System.NullReferenceException can be expected to be thrown when calling EndTurnTo</para>
        /// </remarks>
        public abstract void CancelTurnTo();

        /// <summary>
        /// Gets the current state of the turn to operation.
        /// </summary>
        /// <remarks>The layers above the service should call GetTurnToState when it has recevied the TurnToStateChanged event to get the actual state.</remarks>
        public virtual TurnToState TurnToState
        {
            // This stays Idle until a derived class assigns the property.
            get { return _turntoState; }
            // Only derived classes change the state. Every assignment raises TurnToStateChanged,
            // even when the new value equals the current one.
            protected set
            {
                // The field is written before the event is raised, so handlers that read
                // TurnToState already see the new value.
                _turntoState = value;

                // Handlers run synchronously inside this setter, on the setting thread. If a
                // handler throws, the exception reaches the code that set the state, and the field
                // stays updated.
                OnTurnToStateChanged(this, new TurnToStateChangedEventArgs(value));
            }
        }

        /// <summary>
        /// The TurnToStateChanged event is generated when the turntostate is changed
        /// </summary>
        public virtual event EventHandler<TurnToStateChangedEventArgs> TurnToStateChanged;

        /// <summary>
        /// The setter always passes this as the sender.
        /// </summary>
        private void OnTurnToStateChanged(object sender, TurnToStateChangedEventArgs e)
        {
            // The delegate is copied to a local. A handler removed on another thread between the
            // null check and the call then cannot produce a NullReferenceException.
            EventHandler<TurnToStateChangedEventArgs> handler = TurnToStateChanged;

            if (handler != null)
            {
                // Handlers run in subscription order. One that throws prevents the later handlers
                // from running.
                handler(sender, e);
            }
        }

        #endregion

        #region Implementation of ISsiServo IsSupported

        /// <summary>
        /// Will find out if the instrument supports a specific turn to parameter
        /// </summary>
        /// <param name="turnToParameterType">The turn to parameter type</param>
        /// <returns>True if the instrument supports the turn to parameter, otherwise false</returns>
        public virtual bool IsSupported(TurnToParameterType turnToParameterType)
        {
            // ListSupportedTurnToParameterTypes is called on every check, so any work a derived
            // class does there is repeated. An unlisted type returns false rather than throwing.
            return ListSupportedTurnToParameterTypes().Contains(turnToParameterType);
        }

        /// <summary>
        /// Will find out if the instrument supports a specific turn to features
        /// </summary>
        /// <param name="turnToParameterType">The turn to parameter type</param>
        /// <param name="turnTofeaturetype">The turn to feature type</param>
        /// <returns>True if the instrument supports the turn to feature, otherwise false</returns>
        public virtual bool IsSupported(TurnToParameterType turnToParameterType, TurnToFeatureType turnTofeaturetype)
        {
            // Feature support is checked only against the list for the given parameter type. A
            // feature listed for one parameter type says nothing about another.
            return ListSupportedTurnToFeatureTypes(turnToParameterType).Contains(turnTofeaturetype);
        }

        #endregion

        #region Implementation of ISsiServo asynchronous methods

        /// <summary>
        /// Starts an asynchronous operation to turn the instrument to a specific position.
        /// </summary>
        /// <param name="parameter">A turn to parameter detailing the turn. The parameter is created by the  <see cref="CreateTurnToParameter"/>.</param>
        /// <param name="callback">An asynchronous callback, to invoke when the turn to has been performed.</param>
        /// <param name="state">State for the operation.</param>
        /// <returns>The async result</returns>
        public virtual IAsyncResult BeginTurnTo(ITurnToParameter parameter, AsyncCallback callback, object state)
        {
            // The type argument makes the method-group conversion pick TurnTo(ITurnToParameter).
            // The TurnToSettings overload is wired separately below.
            return AsyncHelper.BeginMethod<ITurnToParameter>(TurnTo, parameter, callback, state);
        }

        /// <summary>
        /// Starts an asynchronous operation to turn the instrument to a specific position.
        /// </summary>
        /// <param name="parameter">A turn to parameter detailing the turn. The parameter is created by the  <see cref="CreateTurnToParameter"/>.</param>
        /// <param name="callback">An asynchronous callback, to invoke when the turn to has been performed.</param>
        /// <returns>The async result</returns>
        public virtual IAsyncResult BeginTurnTo(ITurnToParameter parameter, AsyncCallback callback)
        {
            // This passes a null state.
            return BeginTurnTo(parameter, callback, null);
        }

        /// <summary>
        /// Starts an asynchronous operation to turn the instrument to a specific position.
        /// </summary>
        /// <param name="settings">The settings used to perform the turn to</param>
        /// <param name="callback">An asynchronous callback, to invoke when the turn to has been performed.</param>
        /// <param name="state">State for the operation.</param>
        /// <returns>The async result</returns>
        public virtual IAsyncResult BeginTurnTo(TurnToSettings settings, AsyncCallback callback, object state)
        {
            // The type argument makes the conversion pick TurnTo(TurnToSettings) rather than the
            // parameter overload.
            return AsyncHelper.BeginMethod<TurnToSettings>(TurnTo, settings, callback, state);
        }

        /// <summary>
        /// Starts an asynchronous operation to turn the instrument to a specific position.
        /// </summary>
        /// <param name="settings">The settings used to perform the turn to</param>
        /// <param name="callback">An asynchronous callback, to invoke when the turn to has been performed.</param>
        /// <returns>The async result</returns>
        public virtual IAsyncResult BeginTurnTo(TurnToSettings settings, AsyncCallback callback)
        {
            // This passes a null state.
            return BeginTurnTo(settings, callback, null);
        }

        /// <summary>
        /// Waits for the asynchronous operation to turn to complete.
        /// </summary>
        /// <param name="asyncResult">The outstanding asynchronous operation.</param>
        /// <exception cref="SsiInvalidOperationException">Thrown when trying and turn the instrument without raw images available</exception>
        /// <exception cref="SsiTimedOutException">Thrown when the instrument reaches the timeout in TurnTo</exception>
        public virtual void EndTurnTo(IAsyncResult asyncResult)
        {
            // A single non-generic EndMethod serves both TurnTo overloads, since neither returns a
            // value.
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <summary>
        /// Starts an asynchronous operation to cancel the turn to operation.
        /// </summary>
        /// <param name="callback">An asynchronous callback.</param>
        /// <param name="state">State of the asynchronous operation.</param>
        /// <returns>The async result</returns>
        public virtual IAsyncResult BeginCancelTurnTo(AsyncCallback callback, object state)
        {
            // The non-generic BeginMethod is used because CancelTurnTo takes no argument and
            // returns nothing.
            return AsyncHelper.BeginMethod(CancelTurnTo, callback, state);
        }

        /// <summary>
        /// Starts an asynchronous operation to cancel the turn to operation.
        /// </summary>
        /// <param name="callback">An asynchronous callback.</param>
        /// <returns>The async result</returns>
        public virtual IAsyncResult BeginCancelTurnTo(AsyncCallback callback)
        {
            return BeginCancelTurnTo(callback, null);
        }

        /// <summary>
        /// Waits for the asynchronous operation to cancel the turn to complete.
        /// </summary>
        /// <param name="asyncResult">The outstanding asynchronous operation.</param>
        public virtual void EndCancelTurnTo(IAsyncResult asyncResult)
        {
            // This takes the IAsyncResult returned by BeginCancelTurnTo, not the one from
            // BeginTurnTo.
            AsyncHelper.EndMethod(asyncResult);
        }
        #endregion

        #region Implementation of ISsiInterface

        /// <summary>
        /// Gets the interface type, Servo, for this interface
        /// </summary>
        public InterfaceType InterfaceType
        {
            get { return Brimeto.Ssi.Interfaces.InterfaceType.Servo; }
        }
        #endregion
    }
}
