/*
 * Describes layout scaling as one main Direction plus a map from each WinForms Control to the
 * Direction that control scales in.
 */
using System.Collections.Generic;
using System.Windows;
using Welsario.MultiVox.Context;
using System.Windows.Forms;
namespace Welsario.MultiVox.Base
{
	public interface ICustomScalingContainer
	{
		Direction MainScalingDirection { get; }
		IDictionary<Control,Direction> ScalingItems { get; }
	}
}
