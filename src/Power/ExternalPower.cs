using System;
using Brimeto.Ssi.Interfaces.Power;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Power
{
    /// <summary>Represents the External Power.</summary>
    public class ExternalPower : IExternalPower
    {
        #region Constructors

        /// <summary>
        /// The null and empty checks apply only here; assigning Name later is not checked.
        /// </summary>
        public ExternalPower(string name, ExternalPowerState state)
        {
            if (name == null)
                throw new ArgumentNullException("name");
            if (name == string.Empty)
                throw new ArgumentException("Name must not be empty.", "name");

            Name = name;
            State = state;
        }

        #endregion
        #region IExternalPower implementation

        /// <summary>The ExternalPowerSource's name.</summary>
        public string Name { get; set; }

        /// <summary>Gets the Type of this PowerSource (internal, external, radio or Gnss).</summary>
        public PowerSourceType PowerSourceType { get { return PowerSourceType.ExternalBattery; } }

        /// <summary>The state of the External Power.</summary>
        public ExternalPowerState State { get; set; }

        #endregion
    }
}
