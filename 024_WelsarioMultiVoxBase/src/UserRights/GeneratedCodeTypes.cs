/*
 * Checks a user's permissions by string right ID, either alone or against a department or an exam.
 * A factory returns the checker for a user Guid, and RightIds holds web access keys.
 */
using System;
using Welsario.MultiVox.Base.DTO;

namespace Welsario.MultiVox.Base.UserRights
{
    public interface IUserRights
    {
        Boolean CheckUserRight(String rightID);
        Boolean CheckDepartmentDependentRight(String rightID, Department target);
        Boolean CheckExamDependentRight(String rightID, Exam target);
    }

    public interface IUserRightsFactory
    {
        IUserRights GetRights(Guid userID);
    }

    /// <summary>
    /// Permissions keys.
    /// </summary>
    public static class RightIds
    {
        /// <summary>
        /// Each value is a dotted WebAccess key, and the constant names do not always match the
        /// text of their values.
        /// </summary>
        public const string WebAccessCanLoginID = "WebAccess.CanLogin";
        public const string WebAccessCanViewReportsID = "WebAccess.ViewReports";
        public const string WebAccessCanViewConsult = "WebAccess.ViewConsult";
        public const string WebAccessCanPatientsQueryID = "WebAccess.PatientsQuery";
        public const string WebAccessCanViewExamsJournal = "WebAccess.ExamsJournalView";
    }
}
