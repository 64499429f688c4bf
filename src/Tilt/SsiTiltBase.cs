using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Ssi.Interfaces;
using Brimeto.Ssi.Interfaces.Tilt;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Tilt
{
    /// <summary>
    /// This class implements common methods for an ISsiTilt object.
    /// This class should be inherited by an ISsiTilt device driver.
    /// </summary>
    public abstract class SsiTiltBase : ISsiTilt
    {
        /// <summary>
        /// Every streaming-state change goes through the StreamingState setter, so that listeners
        /// are notified.
        /// </summary>
        private StreamingState _streamingState;

        /// <inheritdoc />
        public abstract IEnumerable<TiltState> ListSupportedTiltStates();
        /// <inheritdoc />
        public abstract LevelTilt GetTilt();
        /// <inheritdoc />
        public abstract void StartStreamingTiltValues();
        /// <inheritdoc />
        public abstract void StopStreamingTiltValues();

        /// <summary>
        /// Initializes a new instance of the <see cref="SsiTiltBase"/> class.
        /// </summary>
        protected SsiTiltBase()
        {
            // A new tilt driver always starts out as Stopped, and no event is raised for this
            // initial value.
            _streamingState = StreamingState.Stopped;
        }

        /// <summary>
        /// Event is raised on change to streaming state.
        /// </summary>
        public virtual event EventHandler<StreamingStateChangedEventArgs> StreamingStateChanged;

        /// <summary>
        /// Current streaming state (see <see cref="StreamingStateChangedEventArgs"/>).
        /// </summary>
        public StreamingState StreamingState
        {
            get => _streamingState;
            set
            {
                // The value is stored before the event fires, so handlers that read StreamingState
                // see the new state. The event fires on every assignment, even when the value is
                // unchanged.
                _streamingState = value;
                OnStreamingStateChanged(this, new StreamingStateChangedEventArgs(value));
            }
        }

        private void OnStreamingStateChanged(object sender, StreamingStateChangedEventArgs e)
        {
            // With no subscribers nothing happens. An exception thrown by a handler reaches
            // whoever assigned StreamingState.
            StreamingStateChanged?.Invoke(sender, e);
        }

        /// <summary>
        /// Event that is raised when the tilt state changes.
        /// </summary>
        public virtual event EventHandler<TiltStateChangedEventArgs> TiltStateChanged;

        /// <summary>
        /// Event that is raised when an new tilt angle has been determined.
        /// </summary>
        public virtual event EventHandler<TiltChangedEventArgs> TiltChanged;

        /// <inheritdoc />
        public virtual bool IsSupported(TiltState tiltState)
        {
            // Recomputed from ListSupportedTiltStates on every call.
            return this.ListSupportedTiltStates().Contains(tiltState);
        }

        /// <inheritdoc />
        public virtual IAsyncResult BeginGetTilt(AsyncCallback callback, object state)
        {
            // The explicit type argument selects the overload that returns a value, so EndGetTilt
            // can return the LevelTilt.
            return AsyncHelper.BeginMethod<LevelTilt>(this.GetTilt, callback, state);
        }

        /// <inheritdoc />
        public virtual IAsyncResult BeginGetTilt(AsyncCallback callback)
        {
            return BeginGetTilt(callback, null);
        }

        /// <inheritdoc />
        public virtual LevelTilt EndGetTilt(IAsyncResult asyncResult)
        {
            return AsyncHelper.EndMethod<LevelTilt>(asyncResult);
        }

        /// <inheritdoc />
        public virtual IAsyncResult BeginStartStreamingTiltValues(AsyncCallback callback, object state)
        {
            // Completion, and any exception from StartStreamingTiltValues, is observed through
            // EndStartStreamingTiltValues.
            return AsyncHelper.BeginMethod(this.StartStreamingTiltValues, callback, state);
        }

        /// <inheritdoc />
        public virtual IAsyncResult BeginStartStreamingTiltValues(AsyncCallback callback)
        {
            return BeginStartStreamingTiltValues(callback, null);
        }

        /// <inheritdoc />
        public virtual void EndStartStreamingTiltValues(IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <inheritdoc />
        public virtual IAsyncResult BeginStopStreamingTiltValues(AsyncCallback callback, object state)
        {
            // Completion, and any exception from StopStreamingTiltValues, is observed through
            // EndStopStreamingTiltValues.
            return AsyncHelper.BeginMethod(this.StopStreamingTiltValues, callback, state);
        }

        /// <inheritdoc />
        public virtual IAsyncResult BeginStopStreamingTiltValues(AsyncCallback callback)
        {
            return BeginStopStreamingTiltValues(callback, null);
        }

        /// <inheritdoc />
        public virtual void EndStopStreamingTiltValues(IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <summary>
        /// Gets called when the state of the tilt changes.
        /// </summary>
        /// <param name="e">Contains the properties of the tilt state.</param>
        protected virtual void OnTiltStateChanged(TiltStateChangedEventArgs e)
        {
            // Derived drivers raise the event through this method; an override that skips the base
            // call suppresses TiltStateChanged.
            TiltStateChanged?.Invoke(this, e);
        }

        /// <summary>
        /// Gets called whenever a new tilt is received.
        /// </summary>
        /// <param name="e">Contains properties of the tilt e.g. the tilt vector.</param>
        protected virtual void OnTiltChanged(TiltChangedEventArgs e)
        {
            // An override that skips the base call suppresses TiltChanged for every subscriber.
            TiltChanged?.Invoke(this, e);
        }

        /// <summary>
        /// Returns information about this (sub)interface.
        /// </summary>
        public InterfaceType InterfaceType
        {
            get
            {
                return Ssi.Interfaces.InterfaceType.Tilt;
            }
        }
    }
}
