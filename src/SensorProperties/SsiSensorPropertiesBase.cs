using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Ssi.Interfaces;
using Brimeto.Ssi.Interfaces.SensorProperties;

namespace Brimeto.Ssi.DriverCommon.Interfaces.SensorProperties
{
    /// <summary>
    /// A base class implementing <see cref="ISsiSensorProperties"/>.
    /// </summary>
    public abstract class SsiSensorPropertiesBase : ISsiSensorProperties
    {
        #region Implementation of ISsiSensorProperties

        /// <summary>
        /// When implemented in a derived class, 
        /// returns information about the instrument that has been implemented from the driver
        /// and is supported by the instrument.
        /// </summary>
        /// <param name="sensorPropertyType">
        /// The <see cref="SensorPropertyType{T}"/> representing 
        /// the information to be retrieved
        /// </param>
        public virtual TSensorProperty GetProperty<TSensorProperty>(SensorPropertyType<TSensorProperty> sensorPropertyType)
            where TSensorProperty : class, ISensorProperty
        {
            // The match is on the tag, then the result is cast with as. An entry whose tag matches
            // but whose class is not TSensorProperty yields null, not an exception. Two entries
            // sharing the tag throw InvalidOperationException.
            return Properties.SingleOrDefault(p => p.SensorPropertyType == sensorPropertyType) as TSensorProperty;
        }

        /// <summary>
        /// When implemented in a derived class, 
        /// returns information about the instrument that has been implemented from the driver
        /// and is supported by the instrument.
        /// </summary>
        public virtual TSensorProperty GetProperty<TSensorProperty>()
            where TSensorProperty : class, ISensorProperty
        {
            // The match is on runtime type, not tag. So no match gives null, and two entries
            // implementing TSensorProperty throw InvalidOperationException even if their tags
            // differ.
            return Properties.SingleOrDefault(p => p is TSensorProperty) as TSensorProperty;
        }

        /// <summary>
        /// List of all sensor properties that can be provided by this driver
        /// </summary>
        /// <exception cref="NotSupportedException">Thrown if the instrument doesn't support the feature</exception>
        protected abstract IEnumerable<ISensorProperty> Properties { get; }

        /// <summary>
        /// When implemented in a derived class, 
        /// determines whether information about the instrument has been implemented from the driver
        /// and is supported by the instrument.
        /// </summary>
        /// <param name="sensorPropertyType">
        /// The <see cref="SensorPropertyType"/> to check
        /// </param>
        public virtual bool HasProperty(SensorPropertyType sensorPropertyType)
        {
            // Any stops at the first match, so duplicate tags return true here while GetProperty
            // for the same tag throws. Properties is enumerated again on every call. A
            // NotSupportedException from its getter propagates instead of becoming false.
            return Properties.Any(p => p.SensorPropertyType == sensorPropertyType);
        }


        /// <summary>
        /// Gets a property from the service
        /// </summary>
        /// <param name="sensorPropertyType">The type of property to return</param>
        /// <returns>A property</returns>
        public virtual ISensorProperty GetProperty(SensorPropertyType sensorPropertyType)
        {
            // This is the untyped variant. It returns null when no entry has the tag and throws
            // when two do.
            return Properties.SingleOrDefault(p => p.SensorPropertyType == sensorPropertyType);
        }

        #endregion

        #region Implementation of ISsiSensorProperties asynchronous methods

        /// <summary>
        /// Starts an asynchronous operation to get a property.
        /// </summary>
        /// <param name="callback">An asynchronous callback, to invoke when the property has been retrieved.</param>
        /// <param name="state">State for the operation.</param>
        public virtual IAsyncResult BeginGetProperty<TSensorProperty>(AsyncCallback callback, object state)
            where TSensorProperty : class, ISensorProperty
        {
            // The async path runs the type-based overload. The tag-based GetProperty has no
            // asynchronous counterpart in this class.
            return AsyncHelper.BeginMethod<TSensorProperty>(GetProperty<TSensorProperty>, callback, state);
        }

        /// <summary>
        /// Starts an asynchronous operation to get a property.
        /// </summary>
        /// <param name="callback">An asynchronous callback, to invoke when the property has been retrieved.</param>
        public virtual IAsyncResult BeginGetProperty<TSensorProperty>(AsyncCallback callback)
            where TSensorProperty : class, ISensorProperty
        {
            return BeginGetProperty<TSensorProperty>(callback, null);
        }

        /// <summary>
        /// Waits for the asynchronous operation to get a property to complete.
        /// </summary>
        /// <param name="asyncResult">The outstanding asynchronous operation.</param>
        public virtual TSensorProperty EndGetProperty<TSensorProperty>(IAsyncResult asyncResult)
            where TSensorProperty : class, ISensorProperty
        {
            // The result comes back typed as TSensorProperty, so pass the same type argument as at
            // Begin.
            return AsyncHelper.EndMethod<TSensorProperty>(asyncResult);
        }

        #endregion

        #region Implementation of ISsiInterface

        /// <summary>
        /// Gets the interface type, SensorProperties, for this interface
        /// </summary>
        public InterfaceType InterfaceType
        {
            get { return Brimeto.Ssi.Interfaces.InterfaceType.SensorProperties; }
        }
        #endregion
    }
}
