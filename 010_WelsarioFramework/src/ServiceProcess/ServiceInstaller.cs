/*
 * Converts the numeric error reported by GetLastError into one of the typed exceptions from
 * Welsario.Framework.ServiceProcess.Exceptions.
 */
using System.ComponentModel;
using Welsario.Framework.ServiceProcess.Exceptions;

namespace Welsario.Framework.ServiceProcess
{
  public partial class ServiceInstaller
  {
    /// <summary>
    /// Never returns normally, because every branch throws. Call it only after a failure, and soon
    /// enough that no intervening call has replaced the error value.
    /// </summary>
    private static void HandleError()
    {
      var errorCode = ServiceInstaller.GetLastError();
      // Case order does not matter, since each code matches exactly one branch.
      switch (errorCode)
      {
        case 5: throw new AccessDeniedException();
        case 87: throw new InvalidParameterException();
        case 6: throw new InvalidHandleException();
        case 123: throw new InvalidNameException();
        case 1056: throw new ServiceAlreadyRunningException();
        case 1053: throw new ServiceRequestTimeoutException();
        case 3: throw new PathNotFoundException();
        case 1059: throw new CircularDependencyException();
        case 1060: throw new ServiceDoesntExistException();
        case 1065: throw new DatabaseDoesntExistException();
        case 1078: throw new DuplicateServiceNameException();
        case 1057: throw new InvalidServiceAccountException();
        case 1073: throw new ServiceAlreadyExistException();
        // Unlisted codes, zero included, throw a general Win32 error carrying the code.
        default: throw new Win32Exception((int)errorCode);
      }
    }
  }
}
