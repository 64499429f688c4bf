using System;
using Brimeto.Ssi.Interfaces.Servo;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Servo
{
    /// <summary>
    /// Controls the speed for the horisontal and vertical axis
    /// </summary>
    public class TurnToFeatureDualSpeed : ITurnToFeatureDualSpeed
    {
        /// <summary>
        /// The verticalAngleSpeed
        /// </summary>
        private double _verticalAngleSpeed;
        /// <summary>
        /// The horizontalAngleSpeed
        /// </summary>
        private double _horizontalAngleSpeed;

        /// <summary>
        /// Initializes a new instance of the <see cref="TurnToFeatureDualSpeed"/> class.
        /// </summary>
        /// <param name="maximumSpeed">The maximumSpeed</param>
        public TurnToFeatureDualSpeed(double maximumSpeed)
        {
            // MaximumSpeed is fixed for the object's lifetime. Both speeds start at 0 and are
            // compared against this cap on every set.
            MaximumSpeed = maximumSpeed;
        }
        #region Implementation of ITurnToFeatureDualSpeed

        /// <summary>
        /// This controls the speed of the vertical angle, the value must be between  <see cref="ITurnToFeatureDualSpeed.MaximumSpeed"/>  - 0 inclusive.
        /// </summary>
        public virtual double VerticalAngleSpeed
        {
            get
            {
                return _verticalAngleSpeed;
            }
            set
            {
                // Values above the cap are clamped silently rather than rejected. For example, 50
                // with a MaximumSpeed of 30 stores 30, and 20 is stored as 20.
                if (value > MaximumSpeed)
                {
                    value = MaximumSpeed;
                }

                _verticalAngleSpeed = value;
            }
        }

        /// <summary>
        /// This controls the speed of the horisontal angle, the value must be between  <see cref="ITurnToFeatureDualSpeed.MaximumSpeed"/>  - 0 inclusive.
        /// </summary>
        public virtual double HorizontalAngleSpeed
        {
            get
            {
                return _horizontalAngleSpeed;
            }
            set
            {
                // This applies the same clamp as the vertical speed, independently of it. With a
                // cap of 30, horizontal 45 stores 30 while vertical keeps its own value.
                if (value > MaximumSpeed)
                {
                    value = MaximumSpeed;
                }

                _horizontalAngleSpeed = value;
            }
        }

        /// <summary>
        /// This property gets the maximum angle speed for the provided instrument in tenths of a degree per seconds
        /// </summary>
        /// <remarks>Any parameter provided with a speed higher that this maximum speed will have its speed capped to the MaximumSpeed parameter</remarks>
        public double MaximumSpeed { get; private set; }

        /// <summary>
        /// The type of turn to feature is <see cref="TurnToFeatureType"/>.DualSpeed.
        /// </summary>
        public TurnToFeatureType Type
        {
            get { return TurnToFeatureType.DualSpeed; }
        }

        #endregion
    }
}
