/*
 * Opens the presets manager on a new Presets model inside a test context and blocks in ShowDialog
 * until the dialog is closed by hand.
 */
using Welsario.MultiVox.Base;
using Welsario.MultiVox.BaseControllers.InDbManager.Model;
using Welsario.MultiVox.BaseControllers.PresetsManager;
using NUnit.Framework;

namespace Welsario.MultiVox.BaseControllers.Tests.PresetSettingsManager
{
    [TestFixture]
    public class Tests
    {
        [Test, RequiresSTA]
        public void Test()
        {
            using (new MVoxTestContextHelper(false, true))
            {
                var manager = new Welsario.MultiVox.BaseControllers.PresetsManager.PresetsManager(new InDbManager.Model.Presets());
                manager.ShowDialog();
                // Stops the manager's dispatcher after the dialog returns, while the test context
                // is still open.
                manager.Dispatcher.InvokeShutdown();
            }
        }
    }
}
