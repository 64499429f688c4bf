using Brimeto.Ssi.Interfaces.InstrumentAccuracies;

namespace Brimeto.Ssi.DriverCommon.Interfaces.InstrumentAccuracies
{
    /// <summary>
    /// Values are fixed at construction. Angles are in radians, the EDM constant in meters and the
    /// scale factor in mm/km. For example, 2 mm + 2 ppm is passed as 0.002 and 2.0.
    /// </summary>
    public class InstrumentAccuracyTotalStation : IInstrumentAccuracyTotalStation
    {
        /// <summary>
        /// No range checks; edmAccuracyConstant becomes EDMAccuracyAdditionConstant.
        /// </summary>
        public InstrumentAccuracyTotalStation(double horizontalAngleAccuracy, double verticalAngleAccuracy, 
            double edmAccuracyConstant, double edmAccuracyScaleFactor)
        {
            HorizontalAngleAccuracy = horizontalAngleAccuracy;
            VerticalAngleAccuracy = verticalAngleAccuracy;
            EDMAccuracyAdditionConstant = edmAccuracyConstant;
            EDMAccuracyScaleFactor = edmAccuracyScaleFactor;
        }

        /// <summary>
        ///     Gets the standard deviation of the mean of the horizontal angle accuracy in radians conforming to ISO17123-3
        /// </summary>
        public double HorizontalAngleAccuracy { get; private set; }

        /// <summary>
        ///     Gets the standard deviation of the mean of the vertical angle accuracy in radians conforming to ISO17123-3
        /// </summary>
        public double VerticalAngleAccuracy { get; private set; }

        /// <summary>
        ///     Gets the standard deviation of the mean of the EDM accuracy in meters [coefficient A in ISO17123-4]
        /// </summary>
        public double EDMAccuracyAdditionConstant { get; private set; }

        /// <summary>
        ///     Gets the standard deviation of the mean of the EDM accuracy in millimeters per kilometer [coefficient B in
        ///     ISO17123-4]
        /// </summary>
        public double EDMAccuracyScaleFactor { get; private set; }
    }
}
