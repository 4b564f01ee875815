/*
 * Exception type that only passes its description to the base Exception.
 */
using System;

namespace ClipperLib
{
    class ClipperException : Exception
    {
        public ClipperException(string description) : base(description) { }        
    }    
}
