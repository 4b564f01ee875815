/*
 * Wraps one Windows service and reads its settings and state through the Service Control Manager
 * API. __OpenService opens a service handle by name and records the name; on a null handle
 * HandleError maps the last Win32 error to a specific exception, and any unmapped error becomes a
 * Win32Exception. __GetServiceStatus fills a new native SERVICE_STATUS buffer and swaps it into
 * _status, freeing the earlier one. The Status and Can* properties read _status, while
 * DisplayName, Path, Type and StartType read _config and Description reads _description, each at
 * fixed field offsets of the native structs. The parameterless Start, Stop, Pause, Continue and
 * WaitForStatus overloads pass TimeSpan.MaxValue as the timeout.
 */
using Welsario.Framework.ServiceProcess;
using Welsario.Framework.ServiceProcess.Exceptions;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.ServiceProcess;

namespace Welsario.Framework.ServiceProcess
{
    public partial class ServiceControl : IDisposable
    {
        private string _name;
        private string _machineName;
        
        /// <summary>
        /// _dependedServices is handed out as the same array, while _servicesDependedOn is copied
        /// into a new array on every read.
        /// </summary>
        private ServiceControl[] _dependedServices;
        private List<ServiceControl> _servicesDependedOn;
        
        /// <summary>
        /// These point to native buffers that are read field by field. Each one must be
        /// filled before any property that reads it is used.
        /// </summary>
        private unsafe _QUERY_SERVICE_CONFIGW* _config;
        private unsafe _SERVICE_DESCRIPTIONW* _description;
        /// <summary>
        /// __GetServiceStatus replaces this pointer as a whole, so it always refers to the latest
        /// successful query.
        /// </summary>
        private unsafe _SERVICE_STATUS* _status;
        
        /// <summary>
        /// _name is set from the native string only after the open succeeds, so a failed open
        /// leaves the earlier name in place.
        /// </summary>
        private unsafe SC_HANDLE__* __OpenService(SC_HANDLE__* schManager, char* name, uint dwAccess)
        {
            SC_HANDLE__* result = OpenServiceW(schManager, name, dwAccess);
            if (result == null)
            {
                HandleError();
                throw new Win32Exception((int)GetLastError());
            }
            _name = new string(name);
            return result;
        }

        /// <summary>
        /// Same as the overload above with access mask 1, SERVICE_QUERY_CONFIG, which permits
        /// reading the configuration.
        /// </summary>
        private unsafe SC_HANDLE__* __OpenService(SC_HANDLE__* schManager, char* name)
        {
            SC_HANDLE__* result = OpenServiceW(schManager, name, 1u);
            if (result == null)
            {
                HandleError();
                throw new Win32Exception((int)GetLastError());
            }
            _name = new string(name);
            return result;
        }

        private unsafe void __GetServiceStatus(SC_HANDLE__* schService)
        {
            // 28 bytes holds the seven 32-bit fields of SERVICE_STATUS.
            _SERVICE_STATUS* pSS = (_SERVICE_STATUS*)Marshal.AllocHGlobal(28);
            try
            {
                QueryServiceStatus(schService, pSS);
                // HandleError is consulted whatever QueryServiceStatus returns; an error code
                // outside its list does not throw, and the buffer is then kept.
                HandleError();
            }
            catch
            {
                // On failure the new buffer is freed and _status keeps pointing at the previous
                // result.
                Marshal.FreeHGlobal((IntPtr)pSS);
                throw;
            }
            // The earlier buffer is freed only once the new one has been filled, and the new one
            // is swapped in right after.
            if (_status != null)
            {
                Marshal.FreeHGlobal((IntPtr)_status);
            }
            _status = pSS;
        }

        private static unsafe void __CloseService(SC_HANDLE__* schService)
        {
            if (!(schService == null))
            {
                CloseServiceHandle(schService);
            }
        }

        
        private static unsafe void __CloseServiceManager(SC_HANDLE__* schManager)
        {
            if (!(schManager == null))
            {
                CloseServiceHandle(schManager);
            }
        }

        /// <summary>
        /// Maps the thread's last Win32 error to a dedicated exception; any code not listed,
        /// including zero, returns normally, which is why __OpenService throws a Win32Exception
        /// after calling this.
        /// </summary>
        private static void HandleError()
        {
            uint lastError = GetLastError();

            switch (lastError)
            {
                /* ERROR_ACCESS_DENIED */
                case 5u:
                    throw new AccessDeniedException();

                /* ERROR_INVALID_PARAMETER */
                case 87u:
                    throw new InvalidParameterException();
                
                /* ERROR_INVALID_HANDLE */
                case 6u:
                    throw new InvalidHandleException();
                
                /* ERROR_INVALID_NAME */
                case 123u:
                    throw new InvalidNameException();
                
                /* ERROR_SERVICE_ALREADY_RUNNING */
                case 1056u:
                    throw new ServiceAlreadyRunningException();
                
                /* ERROR_SERVICE_REQUEST_TIMEOUT */
                case 1053u:
                    throw new ServiceRequestTimeoutException();
                
                /* ERROR_SERVICE_INVALID_SERVICE_ACCOUNT */
                case 1057u:
                    throw new InvalidServiceAccountException();
                
                /* ERROR_SERVICE_DOES_NOT_EXIST */
                case 1060u:
                    throw new ServiceDoesntExistException();
                
                /* ERROR_PATH_NOT_FOUND */
                case 3u:
                    throw new PathNotFoundException();
                
                /* ERROR_CIRCULAR_DEPENDENCY */
                case 1059u:
                    throw new CircularDependencyException();
                
                /* ERROR_DATABASE_DOES_NOT_EXIST */
                case 1065u:
                    throw new DatabaseDoesntExistException();
                
                /* ERROR_SERVICE_EXISTS */
                case 1073u:
                    throw new ServiceAlreadyExistException();
                
                /* ERROR_DUPLICATE_SERVICE_NAME */
                case 1078u:
                    throw new DuplicateServiceNameException();
            }
        }

        
        public string Name
        {
            get
            {
                string result = _name;
                return result;
            }
        }


        public unsafe string DisplayName
        {
            get
            {
                string result = new string((char*)_config->lpDisplayName);
                return result;
            }
        }


        public unsafe string Description
        {
            get
            {
                // The first field of SERVICE_DESCRIPTIONW is the description pointer, so reading
                // the struct as char** yields the string.
                string result = new string(*(char**)_description);
                return result;
            }
        }

        
        public unsafe ServiceControllerStatus Status
        {
            get
            {
                // Offset 4 is dwCurrentState, whose values line up with ServiceControllerStatus;
                // for example 4 reads as Running.
                ServiceControllerStatus result = (ServiceControllerStatus)(*(int*)((byte*)_status + 4));
                return result;
            }
        }


        public string MachineName
        {
            get
            {
                string result = _machineName;
                return result;
            }
        }


        public unsafe string Path
        {
            get
            {
                string result = new string((char*)_config->lpBinaryPathName);
                return result;
            }
        }


        public unsafe ServiceType Type
        {
            get
            {
                // Offset 0 is dwServiceType, cast directly to ServiceType.
                ServiceType result = (ServiceType)(*(int*)_config);
                return result;
            }
        }

        
        public unsafe ServiceStartMode StartType
        {
            get
            {
                // Offset 4 is dwStartType; for example 2 reads as Automatic.
                ServiceStartMode result = (ServiceStartMode)(*(int*)((byte*)_config + 4));
                return result;
            }
        }


        public ServiceControl[] DependedServices
        {
            get
            {
                ServiceControl[] result = _dependedServices;
                return result;
            }
        }

        
        public ServiceControl[] ServicesDependedOn
        {
            get
            {
                // A new array is built on each read, so changing it does not touch the stored
                // list.
                ServiceControl[] result = _servicesDependedOn.ToArray();
                return result;
            }
        }

        
        public unsafe bool CanStop
        {
            get
            {
                int result;
                // Offset 8 is dwControlsAccepted; bit 1 set means the service accepts a stop
                // request.
                if ((*(int*)((byte*)_status + 8) & 1u) != 0)
                {
                    result = 1;
                }
                else
                {
                    result = 0;
                }
                return (byte)result != 0;
            }
        }

        
        public unsafe bool CanPauseAndContinue
        {
            get
            {
                int result;
                // Bit 2 of dwControlsAccepted marks acceptance of pause and continue requests.
                if ((*(int*)((byte*)_status + 8) & 2u) != 0)
                {
                    result = 1;
                }
                else
                {
                    result = 0;
                }
                return (byte)result != 0;
            }
        }

        
        public unsafe bool CanShutdown
        {
            get
            {
                int result;
                // Bit 4 of dwControlsAccepted marks that the service wants shutdown notification.
                if ((*(int*)((byte*)_status + 8) & 4u) != 0)
                {
                    result = 1;
                }
                else
                {
                    result = 0;
                }
                return (byte)result != 0;
            }
        }

        private void DisposeUnmanaged()
        {
        }


        private void DisposeManaged()
        {
        }
        
        public void Start()
        {
            Start(TimeSpan.MaxValue);
        }

        
        public void Stop()
        {
            Stop(TimeSpan.MaxValue);
        }

        
        public void Pause()
        {
            Pause(TimeSpan.MaxValue);
        }

        
        public void Continue()
        {
            Continue(TimeSpan.MaxValue);
        }

        
        /// <summary>
        /// Waits with TimeSpan.MaxValue as the limit, handing the actual polling to the timed
        /// overload.
        /// </summary>
        public void WaitForStatus(ServiceControllerStatus desiredStatus)
        {
            WaitForStatus(desiredStatus, TimeSpan.MaxValue);
        }

        /// <summary>
        /// Returns the display name, so like DisplayName it reads the _config buffer.
        /// </summary>
        public string ToString()
        {
            string result = DisplayName;
            return result;
        }

        /// <summary>
        /// The flag picks exactly one of the two cleanup paths: managed cleanup when disposing,
        /// unmanaged cleanup otherwise.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                DisposeManaged();
            }
            else
            {
                DisposeUnmanaged();
            }
        }


        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
