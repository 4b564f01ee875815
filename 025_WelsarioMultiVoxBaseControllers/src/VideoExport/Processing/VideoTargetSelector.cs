using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Welsario.MultiVox.Base;
using Welsario.MultiVox.BaseControllers.Properties;
using Welsario.MultiVox.BaseControllers.VideoExport.Base;
using Welsario.Framework;
using Welsario.MultiVox.Base.VideoD;
using Welsario.WPF;

namespace Welsario.MultiVox.BaseControllers.VideoExport.Processing
{
    internal class VideoTargetSelector : IVideoTargetSelector
    {
        private readonly IWin32Window parent;
        private readonly ISaveFileSelector saveFileSelector;
        private readonly IEnumerable<IVideoExportTool> videoTools;

        public VideoTargetSelector(IWin32Window parent, ISaveFileSelector saveFileSelector,
            IEnumerable<IVideoExportTool> videoTools)
        {
            this.parent = parent;
            this.saveFileSelector = saveFileSelector;
            this.videoTools = videoTools;
        }

        /// <summary>
        /// Asks for a target video file and starts an export session for it, or returns null when canceled.
        /// </summary>
        /// <returns></returns>
        public IVideoExportSession SelectTarget()
        {
            List<string> filters = new List<string>();
            int chooseInd = 2;

            // The list is still empty here, so this always resets chooseInd to 0 and every filter
            // is inserted at the front, reversing the tool order.
            if (filters.Count<chooseInd)
                chooseInd = 0;

            foreach (var videoTool in videoTools)
            {
                filters.Insert(chooseInd,videoTool.FileTypeDescription+
                    "|*"+videoTool.FileExtension);
            }

            // Aggregate throws on an empty list, so at least one export tool must be bound.
            string filter=filters.Aggregate((a, b) => a + "|" + b);

            string str=saveFileSelector.SelectSaveFile("",filter);
            if (str != null)
            {
                // The tool is matched by the exact extension of the chosen path, compared
                // case-insensitively; FirstOrDefault yields null when nothing matches.
                var tool = videoTools
                    .FirstOrDefault(w => string.Equals(w.FileExtension, System.IO.Path.GetExtension(str),
                        StringComparison.OrdinalIgnoreCase));
                return tool == null ? null : tool.StartSession(str);
            }
            return null;
        }
    }
}
