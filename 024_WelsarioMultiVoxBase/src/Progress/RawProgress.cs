/*
 * Holds a progress value with its bounds, status text and cancel flag. All value changes go
 * through the Value setter, including Increment, and the setter raises ValueChanged only when the
 * new value differs from the old one.
 */
using System;

namespace Welsario.MultiVox.Base.Progress
{
    public class RawProgress:Framework.IProgress,IProgressEx
    {
        private float value;
        public bool Cancel { get; set; }

        public void Increment(float d)
        {
            Value += d;
        }


        /// <summary>
        /// The default range runs from 0 to 1 because Minimum starts at 0, so progress is a
        /// fraction unless callers change the bounds.
        /// </summary>
        private float maximum=1;

        public float Maximum
        {
            get { return maximum; }
            set { maximum = value; }
        }

        public float Minimum { get; set; }
        public string StatusText { get; set; }

        public float Value
        {
            get { return value; }
            set
            {
                // Setting the same value again raises no event, so listeners only see real
                // changes.
                if (this.value==value)
                {
                    return;
                }
                this.value = value;
                if (ValueChanged!=null)
                {
                    ValueChanged(this,EventArgs.Empty);
                }
            }
        }

        public event EventHandler ValueChanged;
    }
}
