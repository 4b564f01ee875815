/*
 * Native JPEG code reports through two C callbacks, which this class supplies as function pointers
 * bound to its own methods: a fatal error becomes a thrown JpegCodecsInternalException carrying
 * the native text, and an ordinary message goes to the OutputMessage delegate or, when none is
 * set, to the debug output. The constructor holds both delegates in GCHandles so the garbage
 * collector keeps them alive while native code may still call the returned pointers.
 */
using System;
using System.Runtime.InteropServices;


namespace Welsario.Codecs.Imaging {
    public class JpegCodecsInternalException : Exception {
        public JpegCodecsInternalException(string message) : base(message) {
        }
    }

    internal class JpegCodecsInternalCallbacks {
        protected delegate void InternalCallbackDelegate(IntPtr str_ptr);
        public delegate void OutputMessageDelegate(string str);

        public OutputMessageDelegate OutputMessage;

        protected GCHandle errorExitDelegateHandle;
        protected GCHandle outputMessageDelegateHandle;

        public JpegCodecsInternalCallbacks() {
            InternalCallbackDelegate delegat;
            {
                InternalCallbackDelegate @__obj = new InternalCallbackDelegate(this.OnErrorExit);
                delegat = @__obj;
            }
            GCHandle handle = GCHandle.Alloc(delegat);
            errorExitDelegateHandle = handle;
            InternalCallbackDelegate delegat1;
            {
                InternalCallbackDelegate @__obj = new InternalCallbackDelegate(this.OnOutputMessage);
                delegat1 = @__obj;
            }
            GCHandle handle1 = GCHandle.Alloc(delegat1);
            outputMessageDelegateHandle = handle1;
        }

        /// <summary>
        /// The pointer is built from the delegate that the handle keeps alive, which is what keeps
        /// it callable after this method returns.
        /// </summary>
        public IntPtr ErrorExitCallback() {
            InternalCallbackDelegate delegat = (InternalCallbackDelegate)errorExitDelegateHandle.Target;
            return Marshal.GetFunctionPointerForDelegate(delegat);
        }

        public IntPtr OutputMessageCallback() {
            InternalCallbackDelegate delegat = (InternalCallbackDelegate)outputMessageDelegateHandle.Target;
            return Marshal.GetFunctionPointerForDelegate(delegat);
        }

        protected unsafe void OnErrorExit(IntPtr str_ptr) {
            var str = new string((sbyte*)str_ptr.ToPointer());
            throw new JpegCodecsInternalException(str);
        }

        protected unsafe void OnOutputMessage(IntPtr str_ptr) {
            var str = new string((sbyte*)str_ptr.ToPointer());
            if (OutputMessage != null) {
                this.OutputMessage(str);
            } else {
                System.Diagnostics.Debug.Write(str);
            }
        }

    }
}
