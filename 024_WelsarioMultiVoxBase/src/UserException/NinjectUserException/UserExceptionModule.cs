/*
 * Binds IUserMessageDisplay in Ninject to a display that turns an exception into a message box. If
 * the kernel holds a binding for UserExceptionMessage of the exception's type, that message's
 * UserMessage text is shown. Otherwise the exception's full ToString text is shown.
 */
using System;
using Welsario.MultiVox.Base.UserException;
using Ninject.Modules;
using System.Linq;
using Ninject;
using Welsario.WPF;

namespace Welsario.MultiVox.Base.UserException.NinjectUserException
{
    public class UserExceptionModule : NinjectModule
    {
        public override void Load()
        {
            Kernel.Bind<IUserMessageDisplay>().To<UserDisplay>();
        }

        class UserDisplay : IUserMessageDisplay
        {
            readonly IMessageBox messageBox;
            readonly IKernel kernel;

            public UserDisplay(IKernel kernel, IMessageBox messageBox)
            {
                this.kernel = kernel;
                this.messageBox = messageBox;
            }

            public void Display(Exception exception)
            {
                // Built from the exact runtime type, so an ArgumentNullException does not pick up
                // a message bound for ArgumentException.
                var exceptionMessage = typeof(UserExceptionMessage<>).MakeGenericType(exception.GetType());
                if (kernel.GetBindings(exceptionMessage).Count() == 0)
                {
                    messageBox.ShowMessageBox(exception.ToString());
                }
                else
                {
                    // Resolved afresh on each call, so the bound message's current UserMessage is
                    // what appears.
                    IUserExceptionMessage userExceptionMessage = (IUserExceptionMessage)kernel.Get(exceptionMessage);

                    messageBox.ShowMessageBox(userExceptionMessage.UserMessage);
                }
            }
        }
    }
}
