/*
 * Provides a base for firmware update drivers. Subclasses supply the synchronous FirmwareUpdate
 * and CancelFirmwareUpdate, and this class wraps each of them in Begin/End pairs through
 * AsyncHelper. Progress is reported through the Progress event, raised by OnProgress. Each Begin
 * overload without a state argument forwards to the one with state, passing null. The End methods
 * pass the IAsyncResult from the matching Begin back to AsyncHelper.EndMethod. InterfaceType
 * always reports FirmwareUpdate.
 */
using System;
using System.ComponentModel;
using Brimeto.Ssi.Interfaces;
using Brimeto.Ssi.Interfaces.FirmwareUpdate;

namespace Brimeto.Ssi.DriverCommon.Interfaces
{
    [EditorBrowsable(EditorBrowsableState.Never)]
    public abstract class SsiFirmwareUpdateBaseBeta : ISsiFirmwareUpdateBeta
    {
        public abstract void FirmwareUpdate(string firmwareFile);
        public abstract void CancelFirmwareUpdate();
        public virtual event EventHandler<ProgressEventArgs> Progress;

        public InterfaceType InterfaceType
        {
            get { return Brimeto.Ssi.Interfaces.InterfaceType.FirmwareUpdate; }
        }

        protected virtual void OnProgress(ProgressEventArgs e)
        {
            // The delegate is copied to a local before the null check, so an unsubscribe on
            // another thread between the check and the call cannot lead to invoking null.
            var handler = Progress;
            if (null != handler)
                handler(this, e);
        }

        public virtual IAsyncResult BeginFirmwareUpdate(string firmwareFile, AsyncCallback callback)
        {
            return BeginFirmwareUpdate(firmwareFile, callback, null);
        }

        /// <summary>
        /// Wraps the abstract FirmwareUpdate in an Action&lt;string&gt; so AsyncHelper can run it
        /// with the file path as its single argument; the caller's callback and state are handed to
        /// AsyncHelper as given.
        /// </summary>
        public virtual IAsyncResult BeginFirmwareUpdate(string firmwareFile, AsyncCallback callback, object state)
        {
            // ReSharper disable once RedundantDelegateCreation - Explicit delegate creation is necessary here to force use of the overload taking a state variable.
            return AsyncHelper.BeginMethod<string>(new Action<string>(FirmwareUpdate), firmwareFile, callback, state);
        }

        public virtual void EndFirmwareUpdate(IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }

        public virtual IAsyncResult BeginCancelFirmwareUpdate(AsyncCallback callback, object state)
        {
            // ReSharper disable once RedundantDelegateCreation - Explicit delegate creation is necessary here to force use of the overload taking a state variable.
            return AsyncHelper.BeginMethod(new Action(CancelFirmwareUpdate), callback, state);
        }

        public virtual IAsyncResult BeginCancelFirmwareUpdate(AsyncCallback callback)
        {
            return BeginCancelFirmwareUpdate(callback, null);
        }

        public virtual void EndCancelFirmwareUpdate(IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }
    }
}
