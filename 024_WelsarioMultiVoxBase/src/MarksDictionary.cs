/*
 * Builds the list of marks offered for a modality. It reads a comma-separated configuration value
 * and splits it. For the modality "US" it supplies a generated default that combines every stress
 * stage with every cardio position. Other modalities default to an empty list.
 */
using System;
using System.Linq;

using System.ServiceModel;
using Welsario.Imaging;

using System.Xml.Serialization;
using Welsario.Imaging.Annotations;
using Welsario.Imaging.Store;
using Welsario.DbConnection;
using Welsario.Dicom.Lib;
using Welsario.Dicom.Lib.Data;

namespace Welsario.MultiVox.Base
{
}

namespace Welsario.MultiVox.Base
{
    [Welsario.Framework.SerializableSettings(Welsario.Framework.SerializableSettingsLocation.Context)]
    public static class MarksDictionary
    {
        public enum USCardioPosition
        {
            /// <summary>
            /// Enum names cannot start with a digit, so these attributes supply the display text
            /// used in generated marks.
            /// </summary>
            [Welsario.Framework.TypeExtensions.Enum2StringAttribute("4CH")]
            P4CH,
            [Welsario.Framework.TypeExtensions.Enum2StringAttribute("3CH")]
            P3CH,
            [Welsario.Framework.TypeExtensions.Enum2StringAttribute("2CH")]
            P2CH,
            PSAX,
            PSAXbas,
            PLAX
        }

        public enum USStress
        {
            REST,
            STEP1,
            STEP2,
            STEP3,
            STEP4,
            STEP5,
            STEP6,
            STEP7,
            PEAK,
            RECOVER
        }

        
        /// <summary>
        /// Forms the product of 6 positions and 10 stages, which is 60 entries. Positions form the
        /// outer loop and each entry reads stage-position, so the string starts
        /// "REST-4CH,STEP1-4CH" and ends with "RECOVER-PLAX".
        /// </summary>
        private static String USString()
        {
            return Enum.GetValues(typeof(USCardioPosition)).Cast<USCardioPosition>().SelectMany(pos => Enum.GetValues(typeof(USStress)).Cast<USStress>(), (pos, step) => {
                return String.Format("{0}-{1}", step, Welsario.Framework.TypeExtensions.Enum2String<USCardioPosition>.ToString(pos));
                }).Aggregate((a, b) => { return String.Format("{0},{1}", a, b); });

        }

        /// <summary>
        /// Modality matching is exact and case-sensitive, so "us" gets the empty default. The
        /// configured "Values" key under "Marks/{modality}" overrides the default.
        /// </summary>
        public static String[] GetMarks(String modality)
        {
            var defString = "";
            if (modality == "US") 
            {
                defString = USString();
            }
            else
            {
                defString = "";
            }

            // Empty entries are dropped by the split, so an empty value gives an empty array
            // rather than one blank mark.
            return DependencyInjection.Get<IMethodConstants>().GetArea(String.Format("Marks/{0}", modality)).GetString("Values", "comma separated values with - splitter", defString)
                .Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
        }
    }
}
