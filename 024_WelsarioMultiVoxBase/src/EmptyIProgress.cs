/*
 * Implements IProgress as a passive holder that records the cancel flag, range, status text and
 * value, so code that needs a progress sink can run without any display.
 */
using System;
using Welsario.Framework;

namespace Welsario.MultiVox.Base
{
    public class EmptyIProgress : IProgress
    {
        private bool cancel = false;

        public bool Cancel
        {
            get { return cancel; }
            set { cancel = value; }
        }

        public void Increment(float d)
        {
            // Adds to Value without clamping it to Minimum or Maximum; neither this method nor the
            // Value setter raises ValueChanged.
            Value += d;
        }

        private float maximum = 100;

        public float Maximum
        {
            get { return maximum; }
            set { maximum = value; }
        }

        private float minimum = 0;

        public float Minimum
        {
            get { return minimum; }
            set { minimum = value; }
        }

        private string statusText;

        public string StatusText
        {
            get { return statusText; }
            set { statusText = value; }
        }

        private float m_Value;

        public float Value
        {
            get { return m_Value; }
            set { m_Value = value; }
        }

        public event EventHandler ValueChanged;
    }
}
