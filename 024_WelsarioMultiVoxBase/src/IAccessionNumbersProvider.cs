/*
 * Looks up accession numbers for many exams in one call, returning string arrays keyed by exam
 * Guid.
 */
using System;
using System.Collections.Generic;
namespace Welsario.MultiVox.Base
{
	public interface IAccessionNumbersProvider
	{
		IDictionary<Guid, string[]> ProvideAccessionNumbers(IEnumerable<Guid> examIDs);
	}
}
