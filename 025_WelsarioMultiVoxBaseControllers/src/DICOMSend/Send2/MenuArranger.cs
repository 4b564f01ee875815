/*
 * Adds a "send to" submenu to an image context menu, with one entry per destination in the
 * collection. Each entry first asks for confirmation through the message box. Once confirmed, it
 * resolves SendWithView through DependencyInjection at click time and passes it the destination
 * and the series.
 */
using System.Linq;
using System.Windows.Forms;
using Welsario.Imaging;
using Welsario.Framework.ActionCommands;
using Welsario.MultiVox.Base;
using Welsario.MultiVox.BaseControllers.Properties;
using Welsario.MultiVox.Base.Controller;
using Welsario.Windows.Controls.ActionCommands.Bindings;
using Welsario.WPF;
using Welsario.MultiVox.BaseControllers.DICOMSend.Base;

namespace Welsario.MultiVox.BaseControllers.DICOMSend.Send2
{
    class MenuArranger
    {
        private readonly DicomDestinationsCollection destinationCollection;
        private readonly IMessageBox messageBox;

        public MenuArranger(DicomDestinationsCollection destinationCollection, IMessageBox messageBox)
        {
            this.destinationCollection = destinationCollection;
            this.messageBox = messageBox;
        }

        public void BuildMenu(ToolStripItemCollection collection, ImageSeries series)
        {
            var sendItem = new ToolStripMenuItem(Resources.String_SendTo);
            PrepareItem(sendItem, series);

            // Pairs each item with its position in the collection so separators can later be
            // located by index.
            var seps = collection.OfType<ToolStripItem>().Select((w, ind) => new { Item = w, Index = ind })
                .Where(w => w.Item is ToolStripSeparator)
                .ToArray();

            if (seps.Length >= 2)
            {
                // With separators at indexes 3 and 7, the submenu is inserted at 6, just before
                // the item that precedes the second separator; with fewer than two separators it
                // is appended at the end.
                collection.Insert(seps[1].Index - 1, sendItem);
            }
            else
            {
                collection.Add(sendItem);
            }
            
            // The submenu is still added when there are no destinations, but it is disabled.
            if (destinationCollection.Count == 0)
            {
                sendItem.Enabled = false;
            }
        }

        private void PrepareItem(ToolStripMenuItem sendItem, ImageSeries series)
        {
            foreach (var dc in destinationCollection)
            {
                var menu = new ToolStripMenuItem();
                // The label shows the destination's display name followed by its server in
                // brackets, and it serves both as the command name and in the confirmation
                // question.
                string name = $"{dc.DisplayName} [{dc.Server}]";

                // The lambda captures this iteration's dc and series, so each entry sends to its
                // own destination.
                var command = new ActionCommand(() =>
                {
                    if (!messageBox.ShowQuestionBox($"{Resources.String_SendTo}\r\n{name} ?"))
                        return;

                    DependencyInjection.Get<SendWithView>().Send(dc, series);
                });

                command.Name = name;

                new ToolStripItemCommandBinder(menu, command);
                sendItem.DropDownItems.Add(menu);
            }
        }
    }
}
