/*
 * Abstract base for instrument accuracy providers. Subclasses supply the current accuracy, the
 * supported profiles, a support check and a lookup by profile. The base fixes InterfaceType to
 * InstrumentAccuracies.
 */
using System.Collections.Generic;
using Brimeto.Ssi.Interfaces;
using Brimeto.Ssi.Interfaces.InstrumentAccuracies;

namespace Brimeto.Ssi.DriverCommon.Interfaces.InstrumentAccuracies
{
    public abstract class SsiInstrumentAccuraciesBase : ISsiInstrumentAccuracies
    {
        public abstract IInstrumentAccuracy GetAccuracy();
        public abstract IEnumerable<InstrumentAccuracyProfile> ListSupportedProfile();
        public abstract bool IsSupported(InstrumentAccuracyProfile profile);
        public abstract IInstrumentAccuracy GetAccuracyFromProfile(InstrumentAccuracyProfile profile);

        /// <summary>Gets the <see cref="InterfaceType"/> for this implementation of <see cref="ISsiInstrumentAccuracies"/>.</summary>
        public InterfaceType InterfaceType { get { return InterfaceType.InstrumentAccuracies; } }
    }
}
