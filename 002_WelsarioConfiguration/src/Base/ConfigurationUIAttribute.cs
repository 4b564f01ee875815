/*
 * Declares an attribute with no properties, so it only marks its target and carries no data.
 */
using System;
using System.Configuration;

namespace Welsario.Configuration.Base
{
    /// <summary>
    /// With no AttributeUsage, it may go once on any kind of target.
    /// </summary>
    public class ConfigurationUIAttribute : Attribute
    {
        public ConfigurationUIAttribute()
        {
        }
    }
}
