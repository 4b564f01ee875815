/*
 * Exception type derived from InvalidOperationException, carrying no message or data.
 */
using System;

namespace Welsario.MultiVox.Base.Users
{
    public class SeveralUsersException : InvalidOperationException
    {
        public SeveralUsersException()
        {
        }
    }
}
