using System;

namespace Welsario.MultiVox.Base.Controls {
	public class AutoRotateAttribute : Attribute {

        /// <summary>
        /// Gets or sets a value indicating whether this instance is auto rotate.
        /// </summary>
        /// <value><c>true</c> if this instance is auto rotate; otherwise, <c>false</c>.</value>
        public bool IsAutoRotate { get; set; }
	}
}
