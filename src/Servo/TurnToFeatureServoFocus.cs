using System;
using Brimeto.Ssi.Interfaces.Servo;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Servo
{
    /// <summary>
    /// Controls the serving of the focus (S-number) on a precise instrument
    /// </summary>
    public class TurnToFeatureServoFocus : ITurnToFeatureServoFocus
    {
        #region Implementation of ITurnToFeatureServoFocus

        /// <summary>
        /// List the distance in meters that serving of the focus should be made to since the last reported distance. The value should be between 0 and Instrument.Resolution.MaxMeasuringDistance
        /// </summary>
        public virtual double SlopeDistance { get; set; }

        /// <summary>
        /// The type of turn to feature is <see cref="TurnToFeatureType"/>.ServoFocus.
        /// </summary>
        public TurnToFeatureType Type
        {
            // The tag is fixed for the class. Unlike the speed features, this class stores
            // SlopeDistance exactly as set, with no clamping.
            get { return TurnToFeatureType.ServoFocus; }
        }

        #endregion
    }
}
