using System;
using Brimeto.Ssi.Interfaces.Servo;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Servo
{
    /// <summary>
    /// Controls the speed for all axises
    /// </summary>
    public class TurnToFeatureSpeed : ITurnToFeatureSpeed
    {
        /// <summary>
        /// The speed
        /// </summary>
        private double _speed;

        /// <summary>
        /// Initializes a new instance of the <see cref="TurnToFeatureSpeed"/> class.
        /// </summary>
        /// <param name="maximumSpeed">The max speed</param>
        public TurnToFeatureSpeed(double maximumSpeed)
        {
            // The cap is fixed for the object's lifetime. Speed starts at 0 and is compared
            // against this cap on each set.
            MaximumSpeed = maximumSpeed;
        }
        #region Implementation of ITurnToFeatureSpeed

        /// <summary>
        /// This controls the speed of the instrument, the value must be between 0 inclusive - <see cref="ITurnToFeatureSpeed.MaximumSpeed"/> inclusive.
        /// </summary>
        public virtual double Speed
        {
            get
            {
                return _speed;
            }
            set
            {
                // The setter clamps instead of throwing. With MaximumSpeed 20, setting 25 stores
                // 20 and setting 15 stores 15.
                if (value > MaximumSpeed)
                {
                    value = MaximumSpeed;
                }

                _speed = value;
            }
        }

        /// <summary>
        /// This property gets the maximum angle speed for the provided instrument in degrees per seconds
        /// </summary>
        /// <remarks>Any parameter provided with a speed higher that this maximum speed will have its speed capped to the MaximumSpeed parameter</remarks>
        public double MaximumSpeed { get; private set; }

        /// <summary>
        /// The type of turn to feature is <see cref="TurnToFeatureType"/>.Speed.
        /// </summary>
        public TurnToFeatureType Type
        {
            get { return TurnToFeatureType.Speed; }
        }

        #endregion
    }
}
