/*
 * Record of one registered call: sequential id, message, thread and calling method.
 */
namespace Welsario.MultiVox.Base.CallTree.Base
{
    public struct CallInfo
    {
        public string Id { get; set; }
        public string Message { get; set; }
        public int ThreadID { get; set; }
        public string[] MethodsStack { get; set; }
    }
}
