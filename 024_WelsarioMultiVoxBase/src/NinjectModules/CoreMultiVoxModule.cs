/*
 * IWin32Host is built on each request from MultiVoxInstance.MainForm as it is at that moment, so a
 * resolve made before the main form is set wraps whatever value that property holds then.
 */
using System.Windows.Forms;
using Welsario.Dicom.Lib;
using Welsario.Dicom.Services.Storage;
using Welsario.Framework;
using Welsario.MultiVox.Base.DataSetStorage;
using Welsario.MultiVox.Base.EventAggregation;
using Ninject;
using Ninject.Modules;

namespace Welsario.MultiVox.Base.NinjectModules
{
    public class CoreMultiVoxModule:NinjectModule
    {
        public override void Load()
        {
            
            Bind<IWin32Host>().ToMethod(w=>new WinFormsHost(MultiVoxInstance.MainForm));
        }
    }
}
