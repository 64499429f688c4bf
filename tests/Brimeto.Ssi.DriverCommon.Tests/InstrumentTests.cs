/*
 * Checks that InstrumentAccuracyTotalStation keeps its four constructor figures in order:
 * horizontal angle, vertical angle, EDM addition constant and EDM scale factor. It also checks
 * that the accuracies and EDM-range base classes report their InterfaceType. The driver's profile
 * members return fixed empty, false or null values, and the test does not call them.
 */
using System.Collections.Generic;
using Brimeto.Ssi.DriverCommon.Interfaces.InstrumentAccuracies;
using Brimeto.Ssi.DriverCommon.Interfaces.InstrumentEdmRange;
using Brimeto.Ssi.Interfaces;
using Brimeto.Ssi.Interfaces.InstrumentAccuracies;
using Brimeto.Ssi.Interfaces.InstrumentEdmRange;
using Xunit;

namespace Brimeto.Ssi.DriverCommon.Tests
{
    public class InstrumentTests
    {
        private class AccuraciesDriver : SsiInstrumentAccuraciesBase
        {
            public override IInstrumentAccuracy GetAccuracy() { return new InstrumentAccuracyTotalStation(1e-5, 2e-5, 0.001, 1.5); }
            public override IEnumerable<InstrumentAccuracyProfile> ListSupportedProfile() { return new InstrumentAccuracyProfile[0]; }
            public override bool IsSupported(InstrumentAccuracyProfile profile) { return false; }
            public override IInstrumentAccuracy GetAccuracyFromProfile(InstrumentAccuracyProfile profile) { return null; }
        }

        private class EdmRangeDriver : SsiInstrumentEdmRangeBase
        {
            public override IInstrumentEdmRange GetInstrumentEdmRange() { return null; }
        }

        [Fact]
        public void TotalStationKeepsItsFiguresAndBasesReportTheirTypes()
        {
            var accuracies = new AccuraciesDriver();
            // GetAccuracy is called directly, not through an async pair, and the cast relies on
            // this driver returning a total-station accuracy.
            var accuracy = (InstrumentAccuracyTotalStation)accuracies.GetAccuracy();

            Assert.Equal(1e-5, accuracy.HorizontalAngleAccuracy);
            Assert.Equal(2e-5, accuracy.VerticalAngleAccuracy);
            Assert.Equal(0.001, accuracy.EDMAccuracyAdditionConstant);
            Assert.Equal(1.5, accuracy.EDMAccuracyScaleFactor);
            Assert.Equal(InterfaceType.InstrumentAccuracies, accuracies.InterfaceType);
            // The EDM-range driver only needs to exist to read its InterfaceType; its null range
            // is never used.
            Assert.Equal(InterfaceType.InstrumentEdmRange, new EdmRangeDriver().InterfaceType);
        }
    }
}
