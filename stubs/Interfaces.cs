// Stand-in for the maker's Brimeto.Ssi.Interfaces assembly: only what src/, its tests and its example use of it.
namespace Brimeto.Ssi.Interfaces
{
    /// <summary>The kinds of interface a sensor offers.</summary>
    public enum InterfaceType
    {
        SensorName,
        Pressure,
        Temperature,
        PpmCorrectionParameter,
        FirmwareUpdate,
        InstrumentAccuracies,
        InstrumentEdmRange,
        Joystick,
        Power,
        SensorProperties,
        ServiceInfo,
        Servo,
        StartupConfiguration,
        StatusLight,
        Subscriptions,
        Tilt,
        TiltCompensator,
        WifiConfiguration
    }

    /// <summary>A sensor that offers interfaces.</summary>
    public interface ISensor
    {
    }

    /// <summary>Reads the air pressure.</summary>
    public interface ISsiPressure
    {
    }

    /// <summary>Reads the air temperature.</summary>
    public interface ISsiTemperature
    {
    }

    /// <summary>Gives the parameters of the ppm correction.</summary>
    public interface ISsiPpmCorrectionParameter
    {
    }
}

namespace Brimeto.Ssi.Interfaces.SensorName
{
    /// <summary>Sets and reads the sensor name.</summary>
    public interface ISsiSensorName
    {
    }
}

namespace Brimeto.Ssi.Interfaces.FirmwareUpdate
{
    /// <summary>Updates the firmware of the sensor.</summary>
    public interface ISsiFirmwareUpdateBeta
    {
    }

    /// <summary>The data of a firmware update's progress event.</summary>
    public class ProgressEventArgs : System.EventArgs
    {
    }
}

namespace Brimeto.Ssi.Interfaces.InstrumentAccuracies
{
    /// <summary>Gives the accuracies of the instrument.</summary>
    public interface ISsiInstrumentAccuracies
    {
    }

    /// <summary>An accuracy of the instrument.</summary>
    public interface IInstrumentAccuracy
    {
    }

    /// <summary>The accuracy of a total station.</summary>
    public interface IInstrumentAccuracyTotalStation : IInstrumentAccuracy
    {
    }

    /// <summary>A profile that the accuracies are given for.</summary>
    public enum InstrumentAccuracyProfile
    {
    }
}

namespace Brimeto.Ssi.Interfaces.InstrumentEdmRange
{
    /// <summary>Gives the EDM range of the instrument.</summary>
    public interface ISsiInstrumentEdmRange
    {
    }

    /// <summary>The EDM range of the instrument.</summary>
    public interface IInstrumentEdmRange
    {
    }
}

namespace Brimeto.Ssi.Interfaces.StartupConfiguration
{
    /// <summary>Gets and sets the startup mode.</summary>
    public interface ISsiStartupConfiguration
    {
    }

    /// <summary>The modes the instrument can start up in.</summary>
    public enum StartupMode
    {
        Normal,
        Standby
    }
}
