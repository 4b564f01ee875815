/*
 * Resolves departments and users by code, returns image-control rights for an exam, and checks a
 * user right with or without an exam Guid.
 */
using System;
using Welsario.MultiVox.Info;
namespace Welsario.MultiVox.Base
{
	public interface IRisDB
	{
		Department GetDepartmentByCode(string code);
		User GetUserByCode(string code);

		Rights.RisImageControlRights GetRightsForExam(Guid userID, Guid departmentID,  Guid exam);

		bool CheckUserRight(User user, string rightID);
		bool CheckUserRight(User user, string rightID, Guid examGuid);
	}
}
