/*
 * Wraps the native Explorer-style open-file dialog and embeds a caller-supplied WinForms control
 * beside its file list. The constructor allocates unmanaged name, title and template buffers.
 * ShowDialog fills the OPENFILENAME structure from the properties, passes it to GetOpenFileName
 * and, on OK, reads the chosen names back out of the name buffer. While the dialog is open,
 * MyHookProc moves the control into the dialog on init, lays it out on every resize and selection
 * change, copies each selection into the same name buffer, and raises SelectionChanged and
 * FilterIndexChanged. Dispose frees the three buffers once.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using System.Collections.Generic;

namespace Welsario.Windows.Forms.ExtDialogs
{
    /// <summary>
    /// Common dialog with customizable user controls, replaces the default with an extended dialog with embed user control
    /// <para>It uses a callback hook to get extended notifications and to place the user control inside the dialog</para>
    /// </summary>
    public class OpenFileDialog : IDisposable
    {
        /// <summary>
        /// This is a count of characters. The native file title buffer holds UTF-16, so it is sized
        /// at 260 * 2 = 520 bytes.
        /// </summary>
        private const int _MAX_PATH = 260;
        /// <summary>
        /// Characters in the file name buffer: with multiselect it holds the folder and every
        /// chosen name, more than one path's length.
        /// </summary>
        private const int _MAX_FILE_BUFFER = 32768;
        /// <summary>
        /// Control id that FindAndResizePanels looks up in the dialog; that child is narrowed and
        /// the user control is placed to its right, and if no such child exists only the user
        /// control is moved.
        /// </summary>
        private const int _CONTENT_PANEL_ID = 1121;
        /// <summary>
        /// Pixel amount used in the layout math: it is added to the panel width, and three times it
        /// is taken off the user control width.
        /// </summary>
        private const int _PANEL_GAP_FACTOR = 3;

        public delegate void SelectionChangedHandler(string path);
        /// <summary>
        /// Raised from the hook on each CDN_SELCHANGE, with the full path the dialog reports for
        /// the current selection.
        /// </summary>
        public event SelectionChangedHandler SelectionChanged;
        public delegate void SelectedFilterIndexChanged(int filterIndex);
        /// <summary>
        /// Raised by the FilterIndex setter with the value that was set, and by the hook on
        /// CDN_TYPECHANGE with the dialog's filter index minus one.
        /// </summary>
        public event SelectedFilterIndexChanged FilterIndexChanged;

        /// <summary>
        /// Unmanaged UTF-16 buffer passed as lpstrFile. It holds the FileName value before the
        /// dialog, the live selection while the dialog is open and the result afterwards, and
        /// SelectedPath reads from it.
        /// </summary>
        private IntPtr _fileNameBuffer;
        private IntPtr _fileTitleBuffer;
        private OpenFileName _ofn;
        /// <summary>
        /// Copy of UserControl taken when ShowDialog starts; the hook moves and resizes this one,
        /// so changing UserControl during the dialog has no effect.
        /// </summary>
        private Control _userControl;
        /// <summary>
        /// Dialog template passed as hInstance. Dispose treats a non-zero value as not yet
        /// disposed.
        /// </summary>
        private IntPtr _ipTemplate = IntPtr.Zero;

        //set options
        private string mDefaultExtension = ".";
        private string mFileName = "";
        /// <summary>
        /// Names from the last multiselect dialog that ended with OK, without the folder; any other
        /// outcome leaves the array as it was.
        /// </summary>
        private string[] mFileNames = new string[0];
        /// <summary>
        /// Holds the filter in native null-separated form, not the pipe form given to the setter.
        /// </summary>
        private string mFilter = "";
        private int mFilterIndex = 0;
        private Control mUserControl;
        private bool multiselect;
        private string lastPath;
        
        public OpenFileDialog()
        {
            //Alloc the NULL buffers for the call
            this._fileNameBuffer = Marshal.AllocCoTaskMem(_MAX_FILE_BUFFER * 2);
            // Both sizes are in bytes, at two bytes per UTF-16 character.
            this._fileTitleBuffer = Marshal.AllocCoTaskMem(_MAX_PATH * 2);
            // Copies 520 zero bytes into the start of each buffer, so both begin as empty strings.
            byte[] b = new byte[_MAX_PATH * 2 + 2];
            for (int i = 0; i < _MAX_PATH * 2 + 2; i++)
            {
                b[i] = 0;
            }
            Marshal.Copy(b, 0, _fileNameBuffer, _MAX_PATH * 2);
            Marshal.Copy(b, 0, _fileTitleBuffer, _MAX_PATH * 2);
            // The template must exist before ShowDialog, which passes it to the dialog.
            this._ipTemplate = BuildDialogTemplate();
        }

        public string DefaultExtension
        {
            get
            {
                return this.mDefaultExtension;
            }
            set
            {
                this.mDefaultExtension = value;
            }
        }
        public bool Multiselect
        {
            get
            {
                return this.multiselect;
            }
            set
            {
                this.multiselect = value;
            }
        }
        /// <summary>
        /// Reads come from the name buffer, not from mFileName, so after a selection change or a
        /// dialog they return what the dialog wrote there.
        /// </summary>
        public string FileName
        {
            get
            {
                return this.SelectedPath;
            }
            set
            {
                this.mFileName = value;
                // A null name is written as empty, and a name of 260 or more characters is cut to
                // 259, so that with its terminator it fits in 260 characters; a 300-character path
                // keeps its first 259.
                string name = value ?? "";
                if (name.Length >= _MAX_PATH)
                    name = name.Substring(0, _MAX_PATH - 1);
                // The explicit terminator ends the string for SelectedPath, which reads up to the
                // first null.
                byte[] nameBytes = new UnicodeEncoding().GetBytes(name + "\0");
                Marshal.Copy(nameBytes, 0, this._fileNameBuffer, nameBytes.Length);
            }
        }
        /// <summary>
        /// Filled only by a multiselect ShowDialog that ends with OK.
        /// </summary>
        public string[] MFileNames
        {
            get
            {
                return this.mFileNames;
            }
        }
        public string Filter
        {
            // There must be a final pair of null characters at the end of the string. 
            // The buffer must be large enough to contain the filter and the final null character.
            get
            {
                return this.mFilter;
            }
            set
            {
                // Each pipe-separated token is followed by a null, and two more nulls end the
                // list: "Text|*.txt|All|*.*" becomes "Text\0*.txt\0All\0*.*\0\0\0". A null value
                // throws at Split, and the getter returns the converted form.
                List<string> myList = new List<string>();
                string Filterdata = "";
                string[] tokens = value.Split('|');
                //the format is: name1 | pattern1 [| name2 | pattern2] ...
                for (int i = 0; i < tokens.Length; i++)
                {
                    Filterdata += (tokens[i] + "\0");
                    // Odd positions hold the patterns, which are collected in myList.
                    if ((i % 2) > 0)
                    {
                        myList.Add(tokens[i]);
                    }
                }
                Filterdata += "\0\0";//terminator;
                this.mFilter = Filterdata;
            }
        }

        public int FilterIndex
        {
            get
            {
                return this.mFilterIndex;
            }
            set
            {
                // Setting the index raises FilterIndexChanged at once, even when the value is
                // unchanged.
                this.mFilterIndex = value;
                if (this.FilterIndexChanged != null)
                {
                    this.FilterIndexChanged(this.mFilterIndex);
                }
            }
        }
        public Control UserControl
        {
            get
            {
                return this.mUserControl;
            }
            set
            {
                this.mUserControl = value;
            }
        }

        /// <summary>
        /// Frees the unmanaged buffers if Dispose was never called.
        /// </summary>
        ~OpenFileDialog()
        {
            this.Dispose(false);
        }

        /// <summary>
        /// Show the File Dialog.
        /// </summary>
        /// <returns>A DialogResult object. OK if the user clicked OK. Anything else if they cancelled.</returns>
        public DialogResult ShowDialog(IWin32Window Parent)
        {
            this._ofn.nFilterIndex = this.mFilterIndex - 1;
            // GetOpenFileName checks lStructSize, so it must be the marshalled size of the
            // structure.
            this._ofn.lStructSize = Marshal.SizeOf(this._ofn);
            this._ofn.lpstrFile = this._fileNameBuffer;
            // nMaxFile counts characters, which matches the 32768-character allocation.
            this._ofn.nMaxFile = _MAX_FILE_BUFFER;
            this._ofn.nFilterIndex = this.mFilterIndex;
            // The default extension and the filter are copied into new CoTaskMem strings on each
            // call.
            this._ofn.lpstrDefExt = Marshal.StringToCoTaskMemUni(this.DefaultExtension);
            this._ofn.lpstrFileTitle = this._fileTitleBuffer;
            this._ofn.nMaxFileTitle = _MAX_PATH;
            this._ofn.lpstrFilter = Marshal.StringToCoTaskMemUni(this.Filter);
            // The hook together with the in-memory template is what lets MyHookProc receive
            // notifications and host the user control. Enabling sizing lets the user resize the
            // dialog, which sends WM_SIZE and triggers a new layout.
            this._ofn.Flags = (int)(
                OpenFileNameFlags.OFN_EXPLORER |
                OpenFileNameFlags.OFN_ENABLESIZING |
                OpenFileNameFlags.OFN_ENABLEHOOK |
                OpenFileNameFlags.OFN_ENABLETEMPLATEHANDLE);
            this._ofn.hInstance = this._ipTemplate;
            this._ofn.lpfnHook = new OfnHookProc(this.MyHookProc);
            // Parent must not be null, because its Handle becomes the owner window.
            this._ofn.hwndOwner = Parent.Handle;
            if (this.multiselect)
                this._ofn.Flags |= (int)OpenFileNameFlags.OFN_ALLOWMULTISELECT;
            UnicodeEncoding encoding = new UnicodeEncoding();

            byte[] fileNameByteArray = encoding.GetBytes(this.FileName);
            Marshal.Copy(fileNameByteArray, 0, _fileNameBuffer, fileNameByteArray.Length);
            this._userControl = this.mUserControl;
            // Blocks until the dialog closes. A false result covers both a cancel and a failure,
            // so both return Cancel.
            if (NativeMethods.GetOpenFileName(ref _ofn))
            {
                if (this.multiselect)
                {
                    List<string> myList = new List<string>();
                    // nFileOffset counts characters from the buffer start to the first name, so it
                    // is doubled to get bytes. For C:\dir\0a.txt\0b.txt\0\0 it is 7, so reading
                    // starts 14 bytes in at a.txt, then steps 5 * 2 + 2 = 12 bytes to b.txt, then
                    // meets the empty string and stops, giving {a.txt, b.txt}.
                    IntPtr pointer = new IntPtr(_fileNameBuffer.ToInt64() + (_ofn.nFileOffset * 2));
                    string location = Marshal.PtrToStringUni(_ofn.lpstrFile);
                    while (true)
                    {
                        string fileName = Marshal.PtrToStringUni(pointer);
                        if (fileName.Length == 0)
                        {
                            break;
                        }
                        else
                        {
                            myList.Add(fileName);
                            pointer = new IntPtr(pointer.ToInt64() + (fileName.Length * 2) + 2);
                        }
                    }
                    this.mFileNames = myList.ToArray();
                }
                // The selected filter index is copied straight into the field, so
                // FilterIndexChanged is not raised here.
                this.mFilterIndex = _ofn.nFilterIndex;
                return DialogResult.OK;
            }
            else
            {
                this.mFilterIndex = _ofn.nFilterIndex;
                return DialogResult.Cancel;
            }
        }

        /// <summary>
        /// Marshals a default DlgTemplate into CoTaskMem. Because of OFN_ENABLETEMPLATEHANDLE, the
        /// dialog builds its hooked child dialog from this memory, which Dispose frees.
        /// </summary>
        private IntPtr BuildDialogTemplate()
        {
            DlgTemplate dlgTemplate = new DlgTemplate();
            IntPtr ret = Marshal.AllocCoTaskMem(Marshal.SizeOf(dlgTemplate));
            Marshal.StructureToPtr(dlgTemplate, ret, true);
            return ret;
        }

        /// <summary>
        /// hWnd is the child template dialog, so GetParent gives the Explorer dialog itself, which
        /// is where the user control is placed and where messages are sent. Every path returns
        /// zero.
        /// </summary>
        private IntPtr MyHookProc(IntPtr hWnd, UInt16 msg, IntPtr wParam, IntPtr lParam)
        {
            const UInt16 WM_INITDIALOG = 0x110;
            const UInt16 WM_SIZE = 0x5;
            const UInt16 WM_NOTIFY = 0x4E;
            const UInt16 CDN_SELCHANGE = 0xFDA6;
            const UInt16 CDN_TYPECHANGE = 0xFDA1;
            const uint CDM_GETFILEPATH = 0x465;
    		
            if (hWnd == (IntPtr.Zero))
            {
                return (IntPtr.Zero);
            }
            
            switch (msg)
            {
                case WM_INITDIALOG:
                    //change parent
                    IntPtr hParent = NativeMethods.GetParent(hWnd);
                    // UserControl must be set before ShowDialog, because its handle is used here
                    // to make the control a child of the Explorer dialog.
                    NativeMethods.SetParent(this._userControl.Handle, hParent);
                    RECT rc = new RECT();
                    NativeMethods.GetClientRect(hParent, ref rc);
                    // Sets the dialog to 800 pixels wide and 32 pixels taller than its client
                    // height, to make room for the control.
                    NativeMethods.MoveWindow(hParent, rc.left, rc.top, 800, (rc.bottom - rc.top) + 32, true);
                    return IntPtr.Zero;

                case WM_SIZE:
                    // Laying out again on every resize keeps the control aligned with the dialog
                    // edge.
                    FindAndResizePanels(hWnd);
                    return IntPtr.Zero;
                
                case WM_NOTIFY:
                    {
                        IntPtr pointerOF = lParam;
                        OfNotify ofn;
                        // Only the header code and the OPENFILENAME pointer of this notification
                        // structure are used.
                        ofn = (OfNotify)Marshal.PtrToStructure(pointerOF, typeof(OfNotify));
                        UInt16 cdn_code = ofn.hdr.code;
                        switch (cdn_code)
                        {
                            case CDN_SELCHANGE:
                                {
                                    //Resizing on SelectionChanged gives better controll over Enable Show changes
                                    FindAndResizePanels(hWnd);
                                    IntPtr hWndR4 = NativeMethods.GetParent(hWnd);
                                    StringBuilder sb4 = new StringBuilder(_MAX_PATH);
                                    // Asks the Explorer dialog for the selected path, with room
                                    // for 260 characters. The path is then copied into the name
                                    // buffer with its terminator, so SelectedPath and FileName
                                    // show the live selection.
                                    NativeMethods.SendMessage(hWndR4, CDM_GETFILEPATH, (uint)_MAX_PATH, sb4);
                                    string FilePath4 = sb4.ToString();
                                    UnicodeEncoding encoding4 = new UnicodeEncoding();
                                    byte[] cbuffer4 = encoding4.GetBytes(FilePath4 + "\0");
                                    Marshal.Copy(cbuffer4, 0, _fileNameBuffer, cbuffer4.Length);
                                    lastPath = FilePath4.Clone() as string;
                                    if (this.SelectionChanged != null)
                                        this.SelectionChanged(FilePath4);
                                }
                                return IntPtr.Zero;
                            case CDN_TYPECHANGE:
                                if (this.FilterIndexChanged != null)
                                {
                                    IntPtr pointer = ofn.Ofn;
                                    OpenFileName ofnTmp = (OpenFileName)Marshal.PtrToStructure(
                                        pointer,
                                        typeof(OpenFileName));
                                    // The structure is read only when there is a subscriber, and
                                    // the dialog's index is reported minus one.
                                    this.FilterIndexChanged(ofnTmp.nFilterIndex - 1);
                                }
                                break;
                        }

                    }
                    return IntPtr.Zero;
            }

            return IntPtr.Zero;
        }

        /// <summary>
        /// Reads the Explorer dialog's client rectangle. When the panel exists, the panel's screen
        /// rectangle is converted to client coordinates and its width is set to half the distance
        /// from its left edge to the dialog's right edge, plus 3. For a client width of 800 and a
        /// panel left of 10, that is 790 / 2 + 3 = 398, so the panel's right edge is 408.
        /// </summary>
        private void FindAndResizePanels(IntPtr hWnd)
        {
            IntPtr hWndR = NativeMethods.GetParent(hWnd);
            IntPtr hParentPanelD = NativeMethods.GetDlgItem(hWndR, _CONTENT_PANEL_ID);
            Rectangle dialogRectangle = new Rectangle(0, 0, 0, 0);
            Rectangle controlRectangle = new Rectangle(0, 0, 0, 0);
            RECT dialogRC;
            dialogRC = new RECT();
            NativeMethods.GetClientRect(hWndR, ref dialogRC);
            dialogRectangle.X = dialogRC.left;
            dialogRectangle.Y = dialogRC.top;
            dialogRectangle.Width = dialogRC.right - dialogRC.left;
            dialogRectangle.Height = dialogRC.bottom - dialogRC.top;
            RECT rc;
            POINT startPoints, endPoints;
            int scrapWidth;
            
            if (hParentPanelD != IntPtr.Zero)
            {
                rc = new RECT();
                NativeMethods.GetWindowRect(hParentPanelD, ref rc);
                startPoints.X = rc.left;
                startPoints.Y = rc.top;
                NativeMethods.ScreenToClient(hWndR, ref startPoints);
                endPoints.X = rc.right;
                endPoints.Y = rc.bottom;
                NativeMethods.ScreenToClient(hWndR, ref endPoints);
                controlRectangle.X = startPoints.X;
                controlRectangle.Width = endPoints.X - startPoints.X;
                controlRectangle.Y = startPoints.Y;
                controlRectangle.Height = endPoints.Y - startPoints.Y;
                scrapWidth = dialogRectangle.Right - controlRectangle.Left;
                controlRectangle.Width = (scrapWidth / 2) + _PANEL_GAP_FACTOR;
                NativeMethods.MoveWindow(hParentPanelD, controlRectangle.Left, controlRectangle.Top, controlRectangle.Width, controlRectangle.Height, true);
            }


            // The user control sits 6 pixels right of the panel, with the panel's top and height
            // and the remaining width minus 9; with the numbers above that is x 414 and width 800
            // - 408 - 9 = 383. If no panel was found the rectangle stays empty, so the control
            // gets x 6, y 0 and height 0.
            Rectangle controlRectangle1 = new Rectangle(
                controlRectangle.Right + 6,
                controlRectangle.Top,
                (dialogRectangle.Right - controlRectangle.Right) - (3 * _PANEL_GAP_FACTOR),
                controlRectangle.Bottom - controlRectangle.Top);

            //We need to move our added control
            NativeMethods.MoveWindow(this._userControl.Handle, controlRectangle1.X, controlRectangle1.Y, controlRectangle1.Width, controlRectangle1.Height, true);
        }


        /// <summary>
        /// Decodes the name buffer up to its first null. After a multiselect OK with several names,
        /// that is the folder only, while the names go to MFileNames.
        /// </summary>
        public string SelectedPath
        {
            get
            {
                return Marshal.PtrToStringUni(_fileNameBuffer);
            }
        }

        public virtual void Dispose()
        {
            this.Dispose(true);
        }

        /// <summary>
        /// The _ipTemplate check makes a second call do nothing. SuppressFinalize runs only on the
        /// explicit path, because the finalizer passes false.
        /// </summary>
        public void Dispose(bool disposing)
        {
            if (this._ipTemplate != IntPtr.Zero)
            {
                if (disposing)
                {
                    GC.SuppressFinalize(this);
                }
                Marshal.FreeCoTaskMem(this._fileNameBuffer);
                Marshal.FreeCoTaskMem(this._fileTitleBuffer);
                Marshal.FreeCoTaskMem(this._ipTemplate);
                this._ipTemplate = IntPtr.Zero;
            }
        }
    }
}
