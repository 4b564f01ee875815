/*
 * Defines thirteen exception types for service-control failures, each deriving straight from
 * Exception with a single parameterless constructor that fixes its message. None carries an error
 * code or inner exception, so a caller tells these failures apart only by the type it catches.
 * ServiceInstaller.HandleError chooses and throws one of them from a numeric error code, and codes
 * it does not map fall to Win32Exception instead.
 */
using System;

namespace Welsario.Framework.ServiceProcess.Exceptions
{
  public class AccessDeniedException : Exception
  {
    /// <summary>
    /// Thrown by HandleError for code 5; the fixed message is the only detail it carries.
    /// </summary>
    public AccessDeniedException() : base("The requested access was denied.") { }
  }

  public class DatabaseDoesntExistException : Exception
  {
    public DatabaseDoesntExistException() : base("The specified database does not exist.") { }
  }

  public class InvalidParameterException : Exception
  {
    public InvalidParameterException() : base("A specified parameter is invalid.") { }
  }

  public class InvalidHandleException : Exception
  {
    public InvalidHandleException() : base("The specified handle is invalid.") { }
  }

  public class InvalidNameException : Exception
  {
    public InvalidNameException() : base("The specified name is invalid.") { }
  }

  public class ServiceDoesntExistException : Exception
  {
    public ServiceDoesntExistException() : base("The specified service does not exist") { }
  }

  public class ServiceAlreadyRunningException : Exception
  {
    /// <summary>
    /// Code 1056 maps here, which is distinct from ServiceAlreadyExistException, raised for code
    /// 1073.
    /// </summary>
    public ServiceAlreadyRunningException() : base("An instance of service is already running") { }
  }

  public class ServiceRequestTimeoutException : Exception
  {
    /// <summary>
    /// Raised for code 1053; its message covers both the uncalled and the blocked dispatcher cases.
    /// </summary>
    public ServiceRequestTimeoutException() : base("The process for the service was started, but it did not call StartServiceCtrlDispatcher, or the thread that called StartServiceCtrlDispatcher may be blocked in a control handler function.") { }
  }

  public class PathNotFoundException : Exception
  {
    public PathNotFoundException() : base("The specified file not found.") { }
  }

  public class CircularDependencyException : Exception
  {
    public CircularDependencyException() : base("A circular service dependency was specified.") { }
  }

  public class DuplicateServiceNameException : Exception
  {
    public DuplicateServiceNameException() : base("The display name already exists in the service control manager database either as a service name or as another display name.") { }
  }

  public class InvalidServiceAccountException : Exception
  {
    public InvalidServiceAccountException() : base("The specified user account name does not exist.") { }
  }

  public class ServiceAlreadyExistException : Exception
  {
    public ServiceAlreadyExistException() : base("The specified service already exists in this database.") { }
  }
}
