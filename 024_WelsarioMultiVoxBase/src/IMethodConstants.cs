/*
 * Typed named settings that are read by area. Each getter takes a parameter name, a comment and a
 * default value of the matching type (float, int, bool or string). IMethodConstants and
 * IMachineConstants both return areas through the same IMethodConstantsArea contract.
 */
namespace Welsario.MultiVox.Base
{
	public interface IMethodConstantsArea
	{
		float GetFloat(string parameter, string comment, float defaultValue);
		int GetInteger(string parameter, string comment, int defaultValue); 
		bool GetBoolean(string parameter, string comment, bool defaultValue);
		string GetString(string parameter,string comment,string defaultValue);
	}

	public interface IMethodConstants
	{
		IMethodConstantsArea GetArea(string areaName);
	}

	/// <summary>
	/// Per-machine settings, read by area like IMethodConstants.
	/// </summary>
	public interface IMachineConstants
	{
		IMethodConstantsArea GetArea(string areaName);
	}
}
