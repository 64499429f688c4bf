// Stand-in for the maker's Brimeto.Ssi.Interfaces assembly: only what src/, its tests and its example use of it.
using System;

namespace Brimeto.Ssi.Interfaces.Power
{
    /// <summary>Gives the power sources of the sensor.</summary>
    public interface ISsiPower
    {
    }

    /// <summary>A source of power.</summary>
    public interface IPowerSource
    {
        /// <summary>Gets the type of the power source.</summary>
        PowerSourceType PowerSourceType { get; }
    }

    /// <summary>A battery.</summary>
    public interface IBattery : IPowerSource
    {
    }

    /// <summary>The external power.</summary>
    public interface IExternalPower : IPowerSource
    {
    }

    /// <summary>The internal battery.</summary>
    public interface IInternalBattery : IBattery
    {
    }

    /// <summary>A radio's battery.</summary>
    public interface IRadioBattery : IBattery
    {
    }

    /// <summary>A GNSS base's battery.</summary>
    public interface IGnssBaseBattery : IBattery
    {
    }

    /// <summary>The types of power source.</summary>
    public enum PowerSourceType
    {
        Battery,
        ExternalBattery,
        RadioBattery,
        GnssBaseBattery
    }

    /// <summary>The states of a battery.</summary>
    public enum BatteryState
    {
        Ok
    }

    /// <summary>The charging states of a battery.</summary>
    public enum BatteryChargingState
    {
        Charging
    }

    /// <summary>The states of the external power.</summary>
    public enum ExternalPowerState
    {
        Connected
    }

    /// <summary>The data of a power source event.</summary>
    public class PowerSourceEventArgs : EventArgs
    {
    }
}
