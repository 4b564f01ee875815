/*
 * Marks a property; Unicode is false by default, and passing true sets it to true.
 */
using System;

namespace Welsario.Framework.DataAnnotations
{
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public class NotUnicodeAttribute : Attribute
    {
        public bool Unicode { get; set; }

        public NotUnicodeAttribute(bool isUnicode = false)
        {
            Unicode = isUnicode;
        }
    }
}
