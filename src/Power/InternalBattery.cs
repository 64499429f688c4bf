using Brimeto.Ssi.Interfaces.Power;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Power
{
    /// <summary>Represents a <see cref="BatteryPowerSource"/> for the Internal Battery.</summary>
	public class InternalBattery : BatteryPowerSource, IInternalBattery
    {
        #region Constructors

        /// <summary>
        /// All validation happens in BatteryPowerSource. This type only fixes PowerSourceType to
        /// Battery.
        /// </summary>
        public InternalBattery(string name, int level, BatteryChargingState chargingState, BatteryState state) : base(name, level, chargingState, state)
        {
        }

        #endregion

        /// <summary>Gets the Type of this PowerSource.</summary>
        public override PowerSourceType PowerSourceType { get { return PowerSourceType.Battery; } }
    }
}
