using Brimeto.Ssi.Interfaces;
using Brimeto.Ssi.Interfaces.InstrumentEdmRange;

namespace Brimeto.Ssi.DriverCommon.Interfaces.InstrumentEdmRange
{
    /// <summary>
    /// Subclasses supply the range. InterfaceType is not virtual and always reports
    /// InstrumentEdmRange.
    /// </summary>
    public abstract class SsiInstrumentEdmRangeBase : ISsiInstrumentEdmRange
    {
        public abstract IInstrumentEdmRange GetInstrumentEdmRange();

        /// <summary>Gets the <see cref="InterfaceType"/> for this implementation of <see cref="ISsiInstrumentEdmRange"/>.</summary>
        public InterfaceType InterfaceType { get { return InterfaceType.InstrumentEdmRange; } }
    }
}
