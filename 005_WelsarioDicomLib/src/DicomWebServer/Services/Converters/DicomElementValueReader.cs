using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Welsario.Dicom.Lib;
using Welsario.Framework.TypeExtensions;

namespace DicomWebServer.Services.Converters
{
  internal class DicomElementValueReader
  {
    public DicomElementValueReader()
    {
    }

    /// <summary>
    /// Get the values of a DICOM element based on its VR and decoded string values. Values are 
    /// accessed differently for JSON and XML formats.
    /// </summary>
    public object GetValues(DicomLib.VR vr, IEnumerable<string> values, int vmmin, int vmmax, bool queryData)
    {
      object value = null;

      // Query UI fields are forced open-ended, so they always come back as an array even when the
      // element's maximum multiplicity is 1.
      if (queryData && vr == DicomLib.VR.UI)
      {
        // For C-FIND operations in the Welsario DICOM Web Server, we do not want to return closed multi-valued 
        // UI fields for studies and series level data. We want the fields in an open-ended way. Otherwise
        // the OS will craft a return type that closes the number of items a non-query level attribute can
        // contain. This propogates directly to the DICOM Service List. 
        vmmax = -1;
      }

      // A single-valued element is returned as a bare object; Single() throws if the sequence is
      // empty or holds more than one value.
      if (vmmax == 1)
      {
        // It's an error to call Single() when more than one value is returned by the query
        value = ConvertToObject(vr, values.Single());
      }
      else
      {
        // Every other multiplicity, including -1, yields an array, which is empty when no values
        // are given.
        value = values.Select(v => ConvertToObject(vr, v)).ToArray();
      }
      return value;
    }

    /// <summary>
    /// Convert the stringValue to an object that is of the type implied by the VR, using invariant format
    /// information. 
    /// </summary>
    private object ConvertToObject(DicomLib.VR VR, string stringValue)
    {
      object converted;
      try
      {
        switch (VR)
        {
          case DicomLib.VR.AE:       // "Application Entity" (<= 16 bytes) 
          case DicomLib.VR.AS:       // "Age String" ("nnnD", "nnnW", "nnnM","nnnY" - fixed length 4)
          case DicomLib.VR.CS:       // "Code String" upper chars, digits, underscore, space (<= 16 bytes)
          case DicomLib.VR.LO:       // "Long String" (<= 64 bytes)
          case DicomLib.VR.LT:       // "Long Text" (<= 10240 bytes)
          case DicomLib.VR.SH:       // "Short String" (< 16 bytes)
          case DicomLib.VR.ST:       // "Short Text" (< 1024 bytes)
          case DicomLib.VR.UT:       // "Unlimited Text" (<= 2**32 - 1 bytes)
          case DicomLib.VR.UI:       // "Unique Identifier" ("UID" - either IT or ET encoding)
            converted = stringValue;
            break;
          case DicomLib.VR.OB:       // "Other Byte"
          case DicomLib.VR.OW:       // "Other Word"
          case DicomLib.VR.UN:       // "Unknown"
            // Binary and unknown VRs have no text form to convert here, so they fail and are
            // reported as InvalidData.
            throw new NotImplementedException();

          case DicomLib.VR.AT:       // "Attribute Tag" - maps to {int,int} pairs
            throw new NotImplementedException();
          case DicomLib.VR.IS:       // "Integer String" (<= 12 bytes)
          case DicomLib.VR.SL:       // "Signed Long"
            // Convert.ToInt32 returns 0 for a null string rather than throwing, and the same holds
            // for the other integer conversions.
            converted = Convert.ToInt32(stringValue);
            break;
          case DicomLib.VR.SS:       // "Signed Short"
            converted = Convert.ToInt16(stringValue);
            break;
          case DicomLib.VR.UL:       // "Unsigned Long"
            converted = Convert.ToUInt32(stringValue);
            break;
          case DicomLib.VR.US:       // "Unsigned Short"
            converted = Convert.ToUInt16(stringValue);
            break;

          case DicomLib.VR.DA:       // "Date" (YYYYMMDD fixed length 8 or DICOM "old" dates - fixed length 10)
            converted = StringHelper.ParseDicomDateString(stringValue);
            break;
          case DicomLib.VR.DT:       // "Date+Time" (<= 26 bytes)
            converted = StringHelper.ParseDicomDateTimeString(stringValue);
            break;
          case DicomLib.VR.TM:       // "Time (<= 14 bytes)
            converted = StringHelper.ParseDicomTimeString(stringValue);
            break;
          case DicomLib.VR.DS:       // "Decimal" (scientific notation) (<= 16 bytes)
            String doubleStr = stringValue;
            if (doubleStr.Length > 1 && doubleStr.Substring(0, 1) == ".")
            {
              // DS values may start with a bare decimal point; prefixing "0" gives a conventional
              // form, e.g. ".5" becomes "0.5" and parses as 0.5 with the invariant culture.
              converted = Double.Parse("0" + doubleStr, NumberFormatInfo.InvariantInfo);
            }
            else if (doubleStr.Length > 2 && doubleStr.Substring(0, 2) == "+.")
            {
              // Strip the leading "+" before adding the zero, e.g. "+.25" becomes "0.25".
              converted = Double.Parse("0" + doubleStr.Substring(1, doubleStr.Length - 1), NumberFormatInfo.InvariantInfo);
            }
            else if (doubleStr.Length > 2 && doubleStr.Substring(0, 2) == "-.")
            {
              // Move the sign in front of the added zero, e.g. "-.75" becomes "-0.75" and parses
              // as -0.75.
              converted = Double.Parse("-0" + doubleStr.Substring(1, doubleStr.Length - 1), NumberFormatInfo.InvariantInfo);
            }
            else
            {
              converted = Double.Parse(doubleStr, NumberFormatInfo.InvariantInfo);
            }
            break;
          case DicomLib.VR.FL:       // "Float" 
          case DicomLib.VR.OF:       // "Other Float"
            throw new NotImplementedException();
          case DicomLib.VR.FD:       // "Double"
            throw new NotImplementedException();
          default:
            // A VR not listed above is reported as InvalidVR with the VR name.
            throw new DicomException(DicomExceptionType.InvalidVR, VR.ToString());
        }
      }
      catch (DicomException ex)
      {
        // DicomExceptions pass through unchanged, so an InvalidVR from the default case is not
        // rewrapped as InvalidData.
        throw ex;
      }
      catch (Exception ex)
      {
        // Any parse failure, overflow or unsupported VR surfaces as InvalidData wrapping the
        // cause, e.g. "70000" for US overflows UInt16.
        throw new DicomException(DicomExceptionType.InvalidData, ex);
      }

      return converted;
    }
  }
}
