/*
 * Copies series information for a new series in the same study: the clone receives a fresh Guid,
 * and so does its Image when present. Null input, or a clone that is not Information, gives null.
 */
using System;
using Welsario.Imaging;
using Welsario.MultiVox.Info;

namespace Welsario.MultiVox.Base.SeriesInformation
{
    public static class Utils
    {
        public static Information SameStudySeriesInfo(Information sourceInfoEx)
        {
            if(sourceInfoEx == null)
            {
                return null;
            }

            SeriesInfoBase clone = (SeriesInfoBase)sourceInfoEx.Clone();
            if(clone is Information)
            {
                ((Information)clone).Guid = Guid.NewGuid();
                if (((Information)clone).Image != null)
                {
                    ((Information)clone).Image.Guid = Guid.NewGuid();
                }
                
                return (Information)clone;
            }

            return null;
        }
    }
}
