/*
 * Battery power source whose only addition to BatteryPowerSource is reporting GnssBaseBattery as
 * its type.
 */
using System;
using Brimeto.Ssi.Interfaces.Power;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Power
{
    /// <summary>Represents the GnssBase's <see cref="BatteryPowerSource"/>.</summary>
    public class GnssBaseBattery : BatteryPowerSource, IGnssBaseBattery
    {
        #region Constructors

        /// <summary>
        /// Adds no checks of its own. The base throws for a null or empty name, or a level outside
        /// 0 to 100.
        /// </summary>
        public GnssBaseBattery(string name, int level, BatteryChargingState chargingState, BatteryState state) : base(name, level, chargingState, state)
        {
        }

        #endregion

        /// <summary>Gets the Type of this PowerSource.</summary>
        public override PowerSourceType PowerSourceType { get { return PowerSourceType.GnssBaseBattery; } }
    }
}
