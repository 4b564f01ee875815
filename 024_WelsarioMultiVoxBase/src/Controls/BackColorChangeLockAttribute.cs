using System;
namespace Welsario.MultiVox.Base.Controls{
    public class BackColorChangeLockAttribute : Attribute
    {
        /// <summary>
        /// Gets or sets a value indicating whether [lock color changed].
        /// </summary>
        /// <value><c>true</c> if [lock color changed]; otherwise, <c>false</c>.</value>
        public bool LockColorChanged { get; set; }
    }
}
