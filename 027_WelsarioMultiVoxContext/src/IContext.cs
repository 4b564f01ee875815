/*
 * Describes the remoted context: a liveness ping, current department, modality, room and employee
 * ids, registered service names, port name, login and per-uid messages.
 */
using System;

namespace Welsario.MultiVox.Context
{
    public interface IContext
    {
        void Ping();
        Guid Department { get; }
        Guid Modality { get; }
        Guid Room { get; }
        Guid Employee { get; }
        string[] RegistredServices { get; }
        string MultiVoxPortName { get; set; }
        void Login(Guid department, Guid modalty, Guid room, Guid user);
        void LeaveMessage(string uid, string message);
        string GetMessage(string uid);
    }
}
