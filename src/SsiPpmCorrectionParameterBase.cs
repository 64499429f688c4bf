/*
 * Base for drivers that expose carrier wavelength and refractive index: subclasses supply both
 * values, and InterfaceType is fixed to PpmCorrectionParameter.
 */
using System.ComponentModel;
using Brimeto.Ssi.Interfaces;

namespace Brimeto.Ssi.DriverCommon.Interfaces
{
    [EditorBrowsable(EditorBrowsableState.Never)]
    public abstract class SsiPpmCorrectionParameterBase : ISsiPpmCorrectionParameter
    {
        public abstract double CarrierWaveLength { get; }
        public abstract double RefractiveIndex { get; }

        public InterfaceType InterfaceType { get { return Brimeto.Ssi.Interfaces.InterfaceType.PpmCorrectionParameter; } }
    }
}
