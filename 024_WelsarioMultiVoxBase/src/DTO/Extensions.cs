/*
 * Extension methods that build display names from a Patient. FullName joins the last, first and
 * middle names with spaces. ShortName keeps the last name and reduces the first and middle names
 * to initials with periods.
 */
using System.Linq;
using System.Text;

namespace Welsario.MultiVox.Base.DTO
{
    public static class Extensions
    {
        public static string FullName(this Patient patient)
        {
            var firstName = patient.FirstName;
            var middleName = patient.MiddleName;
            // A null LastName starts an empty builder, so the result can then begin with a space.
            var ret = new StringBuilder(patient.LastName);
            // A null or empty first name is skipped, so no extra space is added.
            if (firstName != null && firstName.Length > 0)
                ret.Append(" " + firstName);
            if(middleName!=null && middleName.Length>0)
                ret.Append(" " + middleName);
            return ret.ToString();
        }

        public static string ShortName(this Patient patient)
        {
            var firstName = patient.FirstName;
            var middleName = patient.MiddleName;
            var ret = new StringBuilder(patient.LastName);
            if (firstName != null && firstName.Length > 0)
                ret.Append(" " + firstName[0].ToString()+".");
            if (middleName != null && middleName.Length > 0)
                ret.Append(" " + middleName[0].ToString() + ".");
            return ret.ToString();
        }


    }
}
