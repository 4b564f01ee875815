using Welsario.MultiVox.Copyright;

namespace Welsario.MultiVox.DicomViewer
{
    /// <summary>
    /// The viewer's splash and About box: the common About box of the Copyright part, whose
    /// deployment attributes it inherits.
    /// </summary>
    public class DicomViewLogoBox : LogoBox
    {
    }
}
