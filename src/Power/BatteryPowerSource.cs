using System;
using Brimeto.Ssi.Interfaces.Power;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Power
{
    /// <summary>Represents the battery of any sub-system (GNSS Receiver, Radio, ...).</summary>
    public abstract class BatteryPowerSource : IBattery
    {
        #region Private fields

        private int _level;

        #endregion
        #region Constructors

        /// <summary>
        /// The name must be non-null and non-empty; whitespace-only names pass. Level goes through
        /// its setter, so an out-of-range level throws from here as well.
        /// </summary>
        protected BatteryPowerSource(string name, int level, BatteryChargingState chargingState, BatteryState state)
        {
            if (name == null)
                throw new ArgumentNullException("name");
            if (name == string.Empty)
                throw new ArgumentException("Name must not be empty", "name");

            Name = name;
            Level = level;
            State = state;
            ChargingState = chargingState;
        }

        #endregion
        #region IBattery implementation

        /// <summary>A Human readable name for the Battery.</summary>
        public string Name { get; private set; }

        /// <summary>Gets the Type of this PowerSource (internal, external, radio or Gnss).</summary>
        public virtual PowerSourceType PowerSourceType { get; }

        /// <summary>The battery level. A value from 0 to 100.</summary>
        public int Level {
            get { return _level; }
            set {
                // Inclusive range 0 to 100. Both errors report the parameter name "value".
                if (value > 100)
                    throw new ArgumentOutOfRangeException("value", "Value must not be bigger than 100.");
                if (value < 0)
                    throw new ArgumentOutOfRangeException("value", "Value must not be smaller than 0.");
                _level = value;
            }
        }

        /// <summary>The battery state.</summary>
        public BatteryState State { get; set; }

        /// <summary>The Gauging state of the battery.</summary>
        public BatteryChargingState ChargingState { get; set; }

        #endregion
        #region Methods

        /// <summary>
        /// This base implementation always returns Ok; subclasses may override it.
        /// </summary>
        protected virtual BatteryState GetStateInternal()
        {
            return BatteryState.Ok;
        }

        #endregion

    }
}
