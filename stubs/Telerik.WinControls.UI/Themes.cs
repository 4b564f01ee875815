// Stand-in for Telerik UI for WinForms themes (not served): making a theme only names it; the
// controls keep the plain WinForms look.
namespace Telerik.WinControls.Themes
{
	public class Office2010BlackTheme
	{
		public string ThemeName { get { return "Office2010Black"; } }
	}
}
