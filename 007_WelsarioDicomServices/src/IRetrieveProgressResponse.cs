/*
 * Counts of remaining, completed, failed and warning sub-operations reported during a retrieve,
 * each one optional.
 */
using Welsario.Dicom.Lib;
using System;

namespace Welsario.Dicom.Services
{
	public interface IRetrieveProgressResponse
	{
		Nullable<int> NumberOfRemainingSubOperations { get; set; }
		Nullable<int> NumberOfCompleteSubOperations { get; set; }
		Nullable<int> NumberOfFailedSubOperations { get; set; }
		Nullable<int> NumberOfWarningSubOperations { get; set; }
	}
}
