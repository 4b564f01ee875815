/*
 * Declares the Win32 service-manager structures and the part of ServiceControl that opens a
 * service, reads it and drives it. The constructor connects to the service manager once, opens the
 * service and reads its configuration and description into unmanaged buffers kept in _config and
 * _description. Start, Stop, Pause and Continue each go through WithService. WithService opens
 * fresh manager and service handles, runs one call on the service, refreshes the status and closes
 * both handles. WaitForStatus then polls until the wanted state appears or the timeout passes. No
 * handle stays open between calls; only the buffers and the status outlive them.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.ServiceProcess;

namespace Welsario.Framework.ServiceProcess
{
    // Win32 service-manager structures (winsvc.h) read by ServiceControl.
    internal struct SC_HANDLE__
    {
        /// <summary>
        /// Used only through pointers, as the opaque handle type that the service-manager functions
        /// take and return.
        /// </summary>
        public int unused;
    }

    /// <summary>
    /// Sequential layout keeps the fields in the native order that QueryServiceConfigW writes, so
    /// they must not be reordered.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct _QUERY_SERVICE_CONFIGW
    {
        public uint dwServiceType;
        public uint dwStartType;
        public uint dwErrorControl;
        /// <summary>
        /// The string pointers point into the same buffer, behind the structure, which is why the
        /// buffer is sized by the byte count the API reports.
        /// </summary>
        public IntPtr lpBinaryPathName;
        public IntPtr lpLoadOrderGroup;
        public uint dwTagId;
        public IntPtr lpDependencies;
        public IntPtr lpServiceStartName;
        public IntPtr lpDisplayName;
    }

    [StructLayout(LayoutKind.Sequential)]
    internal struct _SERVICE_DESCRIPTIONW
    {
        public IntPtr lpDescription;
    }

    /// <summary>
    /// Filled by ControlService and QueryServiceStatus; its fields keep the native order.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct _SERVICE_STATUS
    {
        public uint dwServiceType;
        public uint dwCurrentState;
        public uint dwControlsAccepted;
        public uint dwWin32ExitCode;
        public uint dwServiceSpecificExitCode;
        public uint dwCheckPoint;
        public uint dwWaitHint;
    }

    /// <summary>
    /// The Win32 calls ServiceControl makes (advapi32), the constructor that opens a service and
    /// reads its configuration, and the start/stop/pause/continue operations. Windows only.
    /// </summary>
    public partial class ServiceControl
    {
        /// <summary>
        /// Access rights are OR-ed into one mask: the constructor asks for SERVICE_QUERY_CONFIG |
        /// SERVICE_QUERY_STATUS = 0x0005.
        /// </summary>
        private const uint SC_MANAGER_CONNECT = 0x0001;
        private const uint SERVICE_QUERY_CONFIG = 0x0001;
        private const uint SERVICE_QUERY_STATUS = 0x0004;
        private const uint SERVICE_START = 0x0010;
        private const uint SERVICE_STOP = 0x0020;
        private const uint SERVICE_PAUSE_CONTINUE = 0x0040;
        /// <summary>
        /// These control codes go to ControlService and form a separate set from the access rights
        /// above, even where the numbers coincide.
        /// </summary>
        private const uint SERVICE_CONTROL_STOP = 1;
        private const uint SERVICE_CONTROL_PAUSE = 2;
        private const uint SERVICE_CONTROL_CONTINUE = 3;
        private const uint SERVICE_CONFIG_DESCRIPTION = 1;

        public ServiceControl(string name)
            : this(name, ".")
        {
        }

        /// <summary>
        /// Opens the service on the machine ("." is this one) and reads its configuration,
        /// description and status.
        /// </summary>
        public unsafe ServiceControl(string name, string machineName)
        {
            // Must be set before OpenManager, which reads _machineName.
            _machineName = machineName;
            _dependedServices = new ServiceControl[0];
            _servicesDependedOn = new List<ServiceControl>();
            // The manager is released in the outer finally and the service in the inner one, so
            // both close in reverse order even when a query throws.
            SC_HANDLE__* manager = OpenManager();
            try
            {
                SC_HANDLE__* service;
                fixed (char* pName = name)
                    service = __OpenService(manager, pName, SERVICE_QUERY_CONFIG | SERVICE_QUERY_STATUS);
                try
                {
                    uint needed;
                    // A null buffer of size 0 only asks for the needed byte count.
                    QueryServiceConfigW(service, null, 0, &needed);
                    _config = (_QUERY_SERVICE_CONFIGW*)Marshal.AllocHGlobal((int)needed);
                    QueryServiceConfigW(service, _config, needed, &needed);
                    HandleError();
                    QueryServiceConfig2W(service, SERVICE_CONFIG_DESCRIPTION, null, 0, &needed);
                    // Math.Max keeps at least room for lpDescription. If needed comes back 0, a
                    // 64-bit process still gets an 8-byte buffer.
                    _description = (_SERVICE_DESCRIPTIONW*)Marshal.AllocHGlobal((int)Math.Max(needed, (uint)IntPtr.Size));
                    QueryServiceConfig2W(service, SERVICE_CONFIG_DESCRIPTION, (byte*)_description, needed, &needed);
                    __GetServiceStatus(service);
                }
                finally
                {
                    __CloseService(service);
                }
            }
            finally
            {
                __CloseServiceManager(manager);
            }
        }

        private unsafe SC_HANDLE__* OpenManager()
        {
            // The API takes a null machine name as the local machine, so "." is mapped to null.
            SC_HANDLE__* manager = OpenSCManagerW(_machineName == "." ? null : _machineName, null, SC_MANAGER_CONNECT);
            HandleError();
            return manager;
        }

        /// <summary>
        /// Opens the service with access, runs action on it, then refreshes the status.
        /// </summary>
        private unsafe void WithService(uint access, Action<IntPtr> action)
        {
            SC_HANDLE__* manager = OpenManager();
            try
            {
                SC_HANDLE__* service;
                fixed (char* pName = _name)
                    service = __OpenService(manager, pName, access | SERVICE_QUERY_STATUS);
                try
                {
                    // The handle travels as IntPtr because a pointer type cannot be a generic type
                    // argument of Action.
                    action((IntPtr)service);
                    // Runs only if the action returned without throwing.
                    __GetServiceStatus(service);
                }
                finally
                {
                    __CloseService(service);
                }
            }
            finally
            {
                __CloseServiceManager(manager);
            }
        }

        private unsafe void Control(uint access, uint control, ServiceControllerStatus wanted, TimeSpan timeout)
        {
            WithService(access, h =>
            {
                _SERVICE_STATUS status;
                ControlService((SC_HANDLE__*)h, control, &status);
                HandleError();
            });
            // Waiting starts after the handles are closed; WaitForStatus opens its own on every
            // poll.
            WaitForStatus(wanted, timeout);
        }

        public unsafe void Start(TimeSpan timeout)
        {
            WithService(SERVICE_START, h =>
            {
                // Started with no arguments: a count of 0 and a null argument vector.
                StartServiceW((SC_HANDLE__*)h, 0, null);
                HandleError();
            });
            WaitForStatus(ServiceControllerStatus.Running, timeout);
        }

        public void Stop(TimeSpan timeout)
        {
            Control(SERVICE_STOP, SERVICE_CONTROL_STOP, ServiceControllerStatus.Stopped, timeout);
        }

        public void Pause(TimeSpan timeout)
        {
            Control(SERVICE_PAUSE_CONTINUE, SERVICE_CONTROL_PAUSE, ServiceControllerStatus.Paused, timeout);
        }

        public void Continue(TimeSpan timeout)
        {
            Control(SERVICE_PAUSE_CONTINUE, SERVICE_CONTROL_CONTINUE, ServiceControllerStatus.Running, timeout);
        }

        /// <summary>
        /// Polls the status every 250 ms; TimeSpan.MaxValue waits without end.
        /// </summary>
        public void WaitForStatus(ServiceControllerStatus desiredStatus, TimeSpan timeout)
        {
            // UtcNow keeps the elapsed time free of local clock shifts.
            DateTime start = DateTime.UtcNow;
            while (true)
            {
                // Access 0 with an empty action opens the service only to run WithService's status
                // refresh.
                WithService(0, h => { });
                if (Status == desiredStatus)
                    return;
                // The status is tested before the timeout, so a state already reached returns even
                // with a zero timeout. With a 2-second timeout the loop polls about eight times
                // before throwing.
                if (timeout != TimeSpan.MaxValue && DateTime.UtcNow - start > timeout)
                    throw new System.ServiceProcess.TimeoutException("Service " + _name + " did not reach " + desiredStatus + ".");
                System.Threading.Thread.Sleep(250);
            }
        }

        /// <summary>
        /// Valid because every import declares SetLastError = true, so the runtime keeps the error
        /// of the last call.
        /// </summary>
        private static uint GetLastError()
        {
            return (uint)Marshal.GetLastWin32Error();
        }

        [DllImport("advapi32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern unsafe SC_HANDLE__* OpenSCManagerW(string machineName, string databaseName, uint dwAccess);

        [DllImport("advapi32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern unsafe SC_HANDLE__* OpenServiceW(SC_HANDLE__* hSCManager, char* lpServiceName, uint dwDesiredAccess);

        [DllImport("advapi32.dll", SetLastError = true)]
        private static extern unsafe int QueryServiceStatus(SC_HANDLE__* hService, _SERVICE_STATUS* lpServiceStatus);

        [DllImport("advapi32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern unsafe int QueryServiceConfigW(SC_HANDLE__* hService, _QUERY_SERVICE_CONFIGW* lpServiceConfig, uint cbBufSize, uint* pcbBytesNeeded);

        [DllImport("advapi32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern unsafe int QueryServiceConfig2W(SC_HANDLE__* hService, uint dwInfoLevel, byte* lpBuffer, uint cbBufSize, uint* pcbBytesNeeded);

        [DllImport("advapi32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern unsafe int StartServiceW(SC_HANDLE__* hService, uint dwNumServiceArgs, char** lpServiceArgVectors);

        [DllImport("advapi32.dll", SetLastError = true)]
        private static extern unsafe int ControlService(SC_HANDLE__* hService, uint dwControl, _SERVICE_STATUS* lpServiceStatus);

        [DllImport("advapi32.dll", SetLastError = true)]
        private static extern unsafe int CloseServiceHandle(SC_HANDLE__* hSCObject);
    }

    public partial class ServiceInstaller
    {
        private static uint GetLastError()
        {
            return (uint)Marshal.GetLastWin32Error();
        }
    }
}
