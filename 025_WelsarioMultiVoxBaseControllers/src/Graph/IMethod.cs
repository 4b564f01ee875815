/*
 * Contract for a method that supplies a control and transforms an array of curves.
 */
using System.Windows.Forms;
using Welsario.Graph;

namespace Welsario.MultiVox.BaseControllers.Graph
{
	public interface IMethod
	{
		UserControl MethodControl { get; }
		Curve[] ProcessCurves(Curve[] curves);
	}
}
