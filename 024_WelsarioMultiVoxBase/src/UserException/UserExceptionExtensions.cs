/*
 * Defines the per-exception-type message holder that the user message display looks up. Adds a Do
 * extension that runs an action and passes any exception it throws to the display instead of
 * rethrowing it.
 */
using System;

namespace Welsario.MultiVox.Base.UserException
{
    public interface IUserExceptionMessage
    {
        string UserMessage { get; set; }
    }

    public class UserExceptionMessage<T> : IUserExceptionMessage where T : Exception
    {
        public string UserMessage { get; set; }
    }

    public static class Extensions
    {
        public static void Do(this IUserMessageDisplay display, Action method)
        {
            try
            {
                method();
            }
            catch (Exception e)
            {
                display.Display(e);
            }
        }
    }
}
