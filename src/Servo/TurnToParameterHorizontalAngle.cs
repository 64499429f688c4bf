using System;
using Brimeto.Ssi.Interfaces.Servo;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Servo
{
    /// <summary>
    /// Contains the horizontal angle the instrument should turn to
    /// </summary>
    public class TurnToParameterHorizontalAngle : ITurnToParameterHorizontalAngle
    {
        #region Implementation of ITurnToParameterHorizontalAngle

        /// <summary>
        /// This property controls the horizontal angle the instrument should turn to.
        /// </summary>
        public virtual double HorizontalAngle { get; set; }

        /// <summary>
        /// The type of turn to parameter is <see cref="TurnToParameterType"/>.HorizontalAngle.
        /// </summary>
        public TurnToParameterType Type
        {
            // The tag is fixed for the class. HorizontalAngle has no limits here, unlike the
            // vertical parameter, so any double is stored as set.
            get { return TurnToParameterType.HorizontalAngle; }
        }

        #endregion
    }
}
