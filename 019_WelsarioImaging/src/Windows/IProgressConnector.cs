/*
 * Wraps another IProgress and can be detached from it. While connected, reads and writes pass
 * through to the wrapped object; while disconnected, getters return the last written values and
 * writes are only remembered. Every setter stores its value locally first, but setting Connected
 * back to true does not push these cached values to the wrapped object. Each Value write also
 * raises ValueChanged, whatever the connection state.
 */
using System;

namespace Welsario.Imaging.Windows
{
    public class IProgressConnector : Welsario.Framework.IProgress
    {
        #region Constructors

        public IProgressConnector(Welsario.Framework.IProgress progress)
        {
            Progress = progress;
            // Cached values start from the wrapped object's current state, so the getters return
            // consistent values right after disconnecting.
            LastCancel
                = Progress.Cancel;
            LastValue
                = Progress.Value;
            LastMaximum
                = Progress.Maximum;
            LastMinimum
                = Progress.Minimum;
        }
        public IProgressConnector()
        {
            // With no wrapped object the connector starts disconnected and acts as a standalone
            // holder of progress values.
            mConnected = false;
        }
        #endregion
        #region Properties
        public bool Connected
        {
            get { return mConnected; }
            set
            {
                mConnected = value;
            }
        }
        /// <summary>
        /// True by default, so the wrapping constructor starts connected.
        /// </summary>
        bool mConnected = true;

        #endregion
        #region IProgress Members

        public bool Cancel
        {
            get
            {
                if (!Connected) return LastCancel;
                return Progress.Cancel;
            }
            set
            {
                LastCancel = value;
                if (Connected)
                {
                    Progress.Cancel = value;
                }
            }
        }

        /// <summary>
        /// Increments are not cached: while disconnected they are discarded and LastValue stays
        /// unchanged.
        /// </summary>
        public void Increment(float d)
        {
            if (Connected)
            {
                Progress.Increment(d);
            }
        }

        public float Maximum
        {
            get
            {
                if (!Connected)
                {
                    return LastMaximum;
                }
                return Progress.Maximum;
            }
            set
            {
                LastMaximum = value;
                if (Connected)
                {
                    Progress.Maximum = value;
                }
            }
        }

        public float Minimum
        {
            get
            {
                if (!Connected)
                {
                    return LastMinimum;
                }
                return Progress.Minimum;
            }
            set
            {
                LastMinimum = value;
                if (Connected)
                {
                    Progress.Minimum = value;
                }
            }
        }

        /// <summary>
        /// Write-only; while disconnected the text is dropped rather than cached.
        /// </summary>
        public string StatusText
        {
            set
            {
                if (Connected)
                {
                    Progress.StatusText = value;
                }
            }
        }

        public float Value
        {
            get
            {
                if (!Connected)
                {
                    return LastValue;
                }
                return Progress.Value;
            }
            set
            {
                LastValue = value;
                if (Connected)
                {
                    Progress.Value = value;
                }
                // Raised on every Value write, even when disconnected or when the value is
                // unchanged; Increment does not raise it.
                if (ValueChanged != null)
                {
                    ValueChanged.Invoke(this, EventArgs.Empty);
                }
            }
        }


        #endregion
        #region Fields

        private Welsario.Framework.IProgress Progress;
        #endregion

        #region IProgressConnector Members
        #region Fields
        private float LastMaximum;

        private float LastMinimum;

        private bool LastCancel;

        private float LastValue;
        #endregion

        #region Events
        public event EventHandler ValueChanged;
        #endregion

        #endregion
    }

}
