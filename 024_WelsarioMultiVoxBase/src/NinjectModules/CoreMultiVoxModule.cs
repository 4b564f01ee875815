using System.Windows.Forms;
using Welsario.Dicom.Lib;
using Welsario.Dicom.Services.Events;
using Welsario.Dicom.Services.Events.Args;
using Welsario.Dicom.Services.Network;
using Welsario.Dicom.Services.Network.Serviceability.Association.Accepted;
using Welsario.Dicom.Services.SOPClasses;
using Welsario.Dicom.Services.Storage;
using Welsario.Framework;
using Welsario.MultiVox.Base.ComponentsEventAggregation.Base;
using Welsario.MultiVox.Base.ComponentsEventAggregation.Models;
using Welsario.MultiVox.Base.DataSetStorage;
using Welsario.MultiVox.Base.EventAggregation;
using Welsario.MultiVox.Base.EventAggregation.EventArgs;
using Welsario.MultiVox.Base.EventAggregation.EventData;
using Welsario.MultiVox.Base.EventAggregation.EventTypes;
using Welsario.Platform.Context;
using Ninject;
using Ninject.Modules;

namespace Welsario.MultiVox.Base.NinjectModules
{
    public class CoreMultiVoxModule:NinjectModule
    {
        public override void Load()
        {
            
            // MainForm is read when the host is resolved, not when the module loads, so resolving
            // before the main form exists passes whatever MainForm then holds.
            Bind<IWin32Host>().ToMethod(w=>new WinFormsHost(MultiVoxInstance.MainForm));
        }
    }
}
