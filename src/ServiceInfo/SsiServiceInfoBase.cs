using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Ssi.Interfaces;
using Brimeto.Ssi.Interfaces.ServiceInfo;

namespace Brimeto.Ssi.DriverCommon.Interfaces.ServiceInfo
{
    /// <summary>
    /// A base class implementing <see cref="ISsiServiceInfo"/>.
    /// </summary>
    public abstract class SsiServiceInfoBase : ISsiServiceInfo
    {
        #region Implementation of ISsiServiceInfo

        /// <summary>
        /// When implemented in a derived class, 
        /// returns an information about the instrument that has been implemented from the driver
        /// and is supported by the instrument
        /// </summary>
        /// <param name="type">
        /// The <see cref="ServiceInfoType"/> representing 
        /// the information to be retrieved
        /// </param>
        public virtual IServiceInfo GetInfo(ServiceInfoType type)
        {
            // This returns null when no entry carries the type. It throws
            // InvalidOperationException when ServiceInfos holds two entries with the same type.
            // ServiceInfos is enumerated afresh on each call.
            return ServiceInfos.SingleOrDefault(i => i.ServiceInfoType == type);
        }

        /// <summary>
        /// When implemented in a derived class, 
        /// returns an information about the instrument that has been implemented from the driver
        /// and is supported by the instrument
        /// </summary>
        /// <param name="serviceInfoType">
        /// The <see cref="ServiceInfoType{T}"/> representing 
        /// the information to be retrieved
        /// </param>
        public virtual TServiceInfo GetInfo<TServiceInfo>(ServiceInfoType<TServiceInfo> serviceInfoType)
            where TServiceInfo : class ,IServiceInfo
        {
            // This works like the untyped lookup, but the as cast turns a tag match of the wrong
            // class into null instead of an exception.
            return ServiceInfos.SingleOrDefault(i => i.ServiceInfoType == serviceInfoType) as TServiceInfo;
        }

        /// <summary>
        /// When implemented in a derived class, 
        /// returns an information about the instrument that has been implemented from the driver
        /// and is supported by the instrument
        /// </summary>
        /// <exception cref="InvalidOperationException">If the instrument supports more than one type of the
        /// interface.</exception>
        public virtual TServiceInfo GetInfo<TServiceInfo>()
            where TServiceInfo : class ,IServiceInfo
        {
            // OfType filters by class before SingleOrDefault, so tags are ignored. None gives
            // null, and more than one implementing TServiceInfo throws InvalidOperationException.
            return ServiceInfos.OfType<TServiceInfo>().SingleOrDefault();
        }

        /// <summary>
        /// List of all service informations that can be provided by this driver
        /// </summary>
        /// <exception cref="NotSupportedException">Thrown if the instrument doesn't support the feature</exception>
        protected abstract IEnumerable<IServiceInfo> ServiceInfos { get; }

        /// <summary>
        /// When implemented in a derived class, 
        /// determines whether an information about the instrument has been implemented from the driver
        /// and is supported by the instrument
        /// </summary>
        /// <param name="serviceInfoType">
        /// The <see cref="ServiceInfoType"/> to check
        /// </param>
        public virtual bool HasInfo(ServiceInfoType serviceInfoType)
        {
            // Any stops at the first match, so this returns true for a duplicated type even though
            // GetInfo with that type throws. A NotSupportedException from ServiceInfos propagates
            // rather than giving false.
            return ServiceInfos.Any(p => p.ServiceInfoType == serviceInfoType);
        }
        #endregion

        #region Implementation of ISsiServiceInfo asynchronous methods

        /// <summary>
        /// When implemented in a derived class, begins an asynchronous operation to retrieve an information about the instrument 
        /// that has been implemented from the driver and is supported by the instrument
        /// </summary>
        /// <param name="serviceInfoType">The <see cref="ServiceInfoType{T}"/> representing the information to be retrieved</param>
        /// <param name="callback">An asynchronous callback, to invoke when the service info has been retrieved.</param>
        /// <param name="state">State for the operation.</param>
        /// <returns>The async result</returns>
        public virtual IAsyncResult BeginGetInfo<TServiceInfo>(ServiceInfoType<TServiceInfo> serviceInfoType, AsyncCallback callback, object state)
            where TServiceInfo : class, IServiceInfo
        {
            // The two-argument BeginMethod carries serviceInfoType along and calls the tag-based
            // GetInfo overload with it.
            return AsyncHelper.BeginMethod<ServiceInfoType<TServiceInfo>, TServiceInfo>(GetInfo<TServiceInfo>, serviceInfoType, callback, state);
        }

        /// <summary>
        /// When implemented in a derived class, begins an asynchronous operation to retrieve an information about the instrument 
        /// that has been implemented from the driver and is supported by the instrument
        /// </summary>
        /// <param name="serviceInfoType">The <see cref="ServiceInfoType{T}"/> representing the information to be retrieved</param>
        /// <param name="callback">An asynchronous callback, to invoke when the service info has been retrieved.</param>
        /// <returns>The async result</returns>
        public virtual IAsyncResult BeginGetInfo<TServiceInfo>(ServiceInfoType<TServiceInfo> serviceInfoType, AsyncCallback callback)
            where TServiceInfo : class, IServiceInfo
        {
            // This resolves to the three-argument tag-based overload above with a null state.
            return BeginGetInfo(serviceInfoType, callback, null);
        }

        /// <summary>
        /// When implemented in a derived class, begins an asynchronous operation to retrieve an information about the instrument 
        /// that has been implemented from the driver and is supported by the instrument
        /// </summary>
        /// <param name="callback">An asynchronous callback, to invoke when the service info has been retrieved.</param>
        /// <returns>The async result</returns>
        public virtual IAsyncResult BeginGetInfo<TServiceInfo>(AsyncCallback callback)
            where TServiceInfo : class, IServiceInfo
        {
            // An AsyncCallback cannot convert to ServiceInfoType<TServiceInfo>, so with null as
            // the second argument this resolves to the (AsyncCallback, object) overload. That
            // overload does the class-based lookup, not the tag-based one.
            return BeginGetInfo<TServiceInfo>(callback, null);
        }

        /// <summary>
        /// When implemented in a derived class, begins an asynchronous operation to retrieve an information about the instrument 
        /// that has been implemented from the driver and is supported by the instrument
        /// </summary>
        /// <param name="callback">An asynchronous callback, to invoke when the service info has been retrieved.</param>
        /// <param name="state">State for the operation.</param>
        /// <returns>The async result</returns>
        public virtual IAsyncResult BeginGetInfo<TServiceInfo>(AsyncCallback callback, object state)
            where TServiceInfo : class, IServiceInfo
        {
            // This calls the parameterless GetInfo, which matches by class, not by tag.
            return AsyncHelper.BeginMethod<TServiceInfo>(GetInfo<TServiceInfo>, callback, state);
        }

        /// <summary>
        /// When implemented in a derived class, waits for the asynchronous operation to retrieve
        /// an information about the instrument that has been implemented from the driver
        /// and is supported by the instrument to complete.
        /// </summary>
        /// <param name="asyncResult">The outstanding asynchronous operation.</param>
        public virtual TServiceInfo EndGetInfo<TServiceInfo>(IAsyncResult asyncResult)
                where TServiceInfo : class, IServiceInfo
        {
            // Both the tag-based and the class-based Begin overloads end here. The result is
            // retrieved as TServiceInfo, so use the same type argument as at Begin.
            return AsyncHelper.EndMethod<TServiceInfo>(asyncResult);
        }
        #endregion

        #region Implementation of ISsiInterface

        /// <summary>
        /// Gets the interface type, ServiceInfo, for this interface
        /// </summary>
        public InterfaceType InterfaceType
        {
            get { return Brimeto.Ssi.Interfaces.InterfaceType.ServiceInfo; }
        }
        #endregion
    }
}
