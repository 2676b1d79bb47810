/*
 * Angular resolution whose bounds and current value come from a chosen preset. Setting PresetType
 * calls the supplied lookup function, which returns an array holding the minimum first and the
 * maximum second. Both become the bounds, and the maximum also becomes the current interval; these
 * are written straight into the base fields. The base parameterless constructor runs first, so no
 * base range check happens during construction. Equals here hides the base method rather than
 * overriding it, so the version that runs depends on the static type of the reference.
 */
using System;
using System.Collections.Generic;
using Brimeto.Ssi;
using Brimeto.Ssi.Interfaces.Scanner;
using Brimeto.Ssi.Interfaces.Utilities.Time;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Scanner
{
    /// <summary>
    /// Implements <see cref="IResolutionPreset"/> interface.
    /// </summary>
    public class ResolutionPresetAngular : ResolutionAngular, IResolutionPreset
    {
        private IEnumerable<PresetType> _supportedPresetTypes;
        private PresetType _preset;
        private Func<PresetType, SphericalAngles[]> _getSphericalAngles;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="presetType">Resolution preset.</param>
        /// <param name="supportedPresets">Supported resolution presets.</param>
        /// <param name="getPresetAngular">Get preset <see cref="SphericalAngles"/> to set values.</param>
        public ResolutionPresetAngular(PresetType presetType, IEnumerable<PresetType> supportedPresets,
            Func<PresetType, SphericalAngles[]> getPresetAngular)
        {
            _supportedPresetTypes = supportedPresets;
            _getSphericalAngles = getPresetAngular;
            // Must follow the assignment of _getSphericalAngles, because the setter calls that
            // function at once.
            PresetType = presetType;
        }

        /// <summary>
        /// Resolution preset.
        /// </summary>
        public PresetType PresetType
        {
            get { return _preset; }
            set
            {
                // The array must hold at least two elements. Otherwise indexing throws
                // IndexOutOfRangeException before any field changes.
                SphericalAngles[] sphericalAngularRange = _getSphericalAngles(value);
                _resolutionMin = sphericalAngularRange[0];
                _resolutionMax = sphericalAngularRange[1];
                _resolution = sphericalAngularRange[1];
                // Assigned last, so the stored preset changes only once the lookup and indexing
                // have succeeded.
                _preset = value;
            }
        }
        /// <summary>
        /// Supported resolution presets.
        /// </summary>
        public IEnumerable<PresetType> ListSupportedPresetTypes { get { return _supportedPresetTypes; } }
        /// <summary>
        /// IResolution.
        /// </summary>
        /// <returns><see cref="ResolutionType"/>.Preset.</returns>
        public override ResolutionType ResolutionType { get { return ResolutionType.Preset; } }
        /// <summary>
        /// IEquatable.
        /// </summary>
        public new bool Equals(IScanResolution other)
        {
            if (other == null || other.ResolutionType != ResolutionType)
            { return false; }

            // Two presets are equal only if their preset names match and the base comparison then
            // finds identical angular intervals.
            if (!(other is IResolutionPreset otherPreset) || otherPreset.PresetType != PresetType)
            { return false;  }

            return base.Equals(other);
        }
    }
}
