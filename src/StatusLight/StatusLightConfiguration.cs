using System;
using System.Collections.Generic;
using Brimeto.Ssi.Interfaces.StatusLight;

namespace Brimeto.Ssi.DriverCommon.Interfaces.StatusLight
{
    /// <summary>
    /// Base class for the configuration of a status light.
    /// </summary>
    public class StatusLightConfiguration : IStatusLightConfiguration
    {
        /// <summary>
        /// Creates a configuration of a status light.
        /// </summary>
        /// <param name="configuration">The configuration to be copied for the new status light config.</param>
        /// <param name="newType">The type of the new statuslight.</param>
        public StatusLightConfiguration(IStatusLightConfiguration configuration, StatusLightType newType)
        {
            // The supported states are copied before LightState is assigned, because the
            // LightState setter checks against this list.
            _supportedStates = new List<StatusLightState>(configuration.ListSupportedStatusLightStates());
            LightState = configuration.LightState;
            LightType = newType;
            Brightness = configuration.Brightness;
        }

        /// <summary>
        /// Creates a configuration of a status light.
        /// </summary>
        /// <param name="type">The type of the new status light.</param>
        /// <param name="brightness">Initial Brightness.</param>
        /// <param name="defaultState">State to be set initially.</param>
        /// <param name="supportedStates">Status light states to be supported.</param>
        public StatusLightConfiguration(StatusLightType type, int brightness, StatusLightState defaultState, 
            IEnumerable<StatusLightState> supportedStates)
        {
            // This copy must come first: defaultState is validated against it, and a state not in
            // supportedStates makes the constructor throw ArgumentException.
            _supportedStates = new List<StatusLightState>(supportedStates);
            LightState = defaultState;
            LightType = type;
            Brightness = brightness;
        }

        /// <inheritdoc />
        public StatusLightType LightType { get; private set; }

        /// <inheritdoc />
        public IEnumerable<StatusLightState> ListSupportedStatusLightStates()
        {
            return _supportedStates;
        }

        /// <inheritdoc />
        public bool IsSupported(StatusLightState state)
        {
            return _supportedStates.Contains(state);
        }

        /// <inheritdoc />
        /// <exception cref="ArgumentException"><c>LightState</c> is not supported</exception>
        public StatusLightState LightState
        {
            get { return _lightState; }
            set
            {
                // The supported list is fixed at construction, so the set of valid states never
                // changes for this instance.
                if (!IsSupported(value))
                {
                    throw new ArgumentException("LightState is not supported", "value");
                }
                _lightState = value;
            }
        }

        /// <inheritdoc />
        /// <exception cref="ArgumentOutOfRangeException">Only values between 0 and 100 allowed for Brightness</exception>
        public int Brightness
        {
            get { return _brightness; }
            set
            {
                // Bounds are inclusive: 0 and 100 are accepted, -1 and 101 throw.
                if (value < 0 || value > 100)
                {
                    throw new ArgumentOutOfRangeException("value", "Only values between 0 and 100 allowed for Brightness");
                }
                _brightness = value;
            }
        }

        /// <summary>
        /// The list is built only in the constructors and is never modified afterwards.
        /// </summary>
        private readonly List<StatusLightState> _supportedStates;
        private StatusLightState _lightState;
        private int _brightness;
    }
}
