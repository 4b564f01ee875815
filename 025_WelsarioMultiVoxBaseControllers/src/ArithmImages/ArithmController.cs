/*
 * Exposes one named command that opens the image arithmetic dialog modelessly, owned by the host's
 * parent control taken from dependency injection.
 */
namespace Welsario.MultiVox.BaseControllers.ArithmImages
{
    using Welsario.Framework.ActionCommands;
    using Welsario.MultiVox.BaseControllers.ArithmImages.View;

    public class ArithmController
    {
        public readonly ActionCommand ShowArithmWindowCommand;

        public ArithmController()
        {
            ShowArithmWindowCommand = new ActionCommand(
                this.ShowWindow) {
                                                                      Name = Properties.Resources.String_ArithImages
                                                                  };
        }

        private void ShowWindow()
        {
            // The host's ParentControl is cast to IWin32Window so the dialog gets the host window
            // as its owner.
            new ArithmDialog().Show((System.Windows.Forms.IWin32Window)Base.DependencyInjection.Get<Base.EVAExpert.IHost>().ParentControl);
        }
    }
}
