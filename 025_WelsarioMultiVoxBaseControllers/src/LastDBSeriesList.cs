using System;

using Num = System.Int32;
using Str = System.String;
using Txt = System.String;
using Lng = System.Int64;
using Flt = System.Single;
using Dbl = System.Double;
using Chr = System.Char;
using Byt = System.Byte;
using Bool = System.Boolean;

using Welsario.Framework;

namespace Welsario.MultiVox.BaseControllers
{
    /// <summary>
    /// Class is intended for caching of last selected DB series
    /// </summary>
    [SerializableSettings(SerializableSettingsLocation.ApplicationPath)]
    public class LastDBSeriesList : SerializableSettings <LastDBSeriesList>
    {
        /// <summary>
        /// Gets or sets last opened series.
        /// </summary>
        public Guid[] LastSeries = new Guid[] { };

        /// <summary>
        /// Initializes a new instance of the LastDBSeriesList class.
        /// </summary>
        public LastDBSeriesList()
        {
        }
    }
}
