// Stand-in for the maker's Brimeto.Ssi.Interfaces assembly: only what src/, its tests and its example use of it.
using System.Collections.Generic;

namespace Brimeto.Ssi.Interfaces.StatusLight
{
    /// <summary>Configures the status lights of the sensor.</summary>
    public interface ISsiStatusLight
    {
    }

    /// <summary>The configuration of a status light.</summary>
    public interface IStatusLightConfiguration
    {
        /// <summary>Lists the states the light supports.</summary>
        IEnumerable<StatusLightState> ListSupportedStatusLightStates();

        /// <summary>Gets the state of the light.</summary>
        StatusLightState LightState { get; }

        /// <summary>Gets the brightness of the light, 0 to 100.</summary>
        int Brightness { get; }
    }

    /// <summary>The types of status light.</summary>
    public enum StatusLightType
    {
        Power,
        Radio
    }

    /// <summary>The states of a status light.</summary>
    public enum StatusLightState
    {
        Off,
        On,
        Blinking
    }
}
