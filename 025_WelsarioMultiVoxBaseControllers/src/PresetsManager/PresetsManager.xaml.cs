/*
 * WPF dialog for importing and exporting presets, backed by an ImportExportPresets view model. The
 * constructor builds the dialog and message-box helpers around this window, creates the view
 * model, and sets it as the DataContext.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using Welsario.MultiVox.Base;
using Welsario.Dicom.Lib;
using Welsario.WPF;
using System.Windows.Media.Animation;
using Telerik.Windows.Controls;

using InDbManager = Welsario.MultiVox.BaseControllers.InDbManager;

namespace Welsario.MultiVox.BaseControllers.PresetsManager
{
    /// <summary>
    /// Логика взаимодействия для PresetsManager.xaml
    /// </summary>
	internal partial class PresetsManager : Window
    {
	    /// <summary>
	    /// A static constructor runs once, before the first instance, and sets the Telerik theme
	    /// for the whole application.
	    /// </summary>
	    static PresetsManager( )
	    {	
			StyleManager.ApplicationTheme = new Telerik.Windows.Controls.Expression_DarkTheme();
		}

		public PresetsManager(InDbManager.Model.Presets presets)
        {
			var dialogsSelector =  new WinFormsDialogsSelector(this);
			var messageBoxes = new WinFormsMessageBox(new WindowInteropHelper(this).Handle);
			var _ConfirmCollection = new InDbManager.ListSelector(this);
			// The same dialogsSelector instance fills two constructor parameters.
			toStorePresets = new InDbManager.ViewModel.ImportExportPresets(presets, messageBoxes, dialogsSelector, dialogsSelector, _ConfirmCollection);
            InitializeComponent();
            // Set after InitializeComponent, so bindings declared in the XAML resolve against the
            // view model.
            DataContext = toStorePresets;
        }
		readonly InDbManager.ViewModel.ImportExportPresets toStorePresets;
	}
}
