using Welsario.MultiVox.Base;

namespace Welsario.MultiVox.FilmMaker.PrintController
{
	/// <summary>
	/// Per-machine settings, read by area like IMethodConstants; every bound provider is asked
	/// before a DICOM print.
	/// </summary>
	public interface IMachineConstants
	{
		IMethodConstantsArea GetArea(string areaName);
	}
}
