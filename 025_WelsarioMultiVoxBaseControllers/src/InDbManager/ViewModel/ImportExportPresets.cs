/*
 * Drives import and export of database presets, each of which is an XML document whose children
 * are identified by a Name attribute. Presets load on a background task, and each one gets a
 * sorted, checkable list of its element names. Export saves a copy that keeps only the checked
 * named children. Import lets the user pick names from a file, replaces the preset's children with
 * those names, saves the preset and reloads.
 */
using System;
using System.Linq;
using System.Xml;
using Welsario.EntLib.Logging;
using Welsario.Framework.States;
using Welsario.MultiVox.BaseControllers.InDbManager.Base;
using Welsario.MultiVox.BaseControllers.InDbManager.Model;
using Welsario.WPF;
using System.Threading.Tasks;
using Telerik.Windows.Controls;

namespace Welsario.MultiVox.BaseControllers.InDbManager.ViewModel
{
	using Presets = Welsario.MultiVox.BaseControllers.InDbManager.Model.Presets;
	internal class ImportExportPresets
	{
		public DelegateCommand ImportFileCommand { get; private set; }

		public DelegateCommand ExportToFileCommand { get; private set; }

		public CurrentItemState<bool> LoadingState
		{
			get { return loadingState; }
		}

		public CollectionWithCurrentItem<ToStoreItem> Items
		{
			get { return items; }
		}

		public class ToStoreItem
		{
			public PresetItem Item { get; set; }


			public CollectionWithChecks<string> Items { get; set; }
		}

		private readonly CurrentItemState<bool> loadingState = new CurrentItemState<bool>() { Item = false };

		private readonly CollectionWithCurrentItem<ToStoreItem> items = new CollectionWithCurrentItem<ToStoreItem>();

		private readonly ISaveFileSelector saveFileSelector;
		private readonly IOpenFileSelector openFileSelector;
		private readonly IListSelector listSelector;
		private readonly IMessageBox messageBox;
		private readonly Presets presets;

		public ImportExportPresets(Presets presets, IMessageBox messageBox, ISaveFileSelector saveFileSelector, IOpenFileSelector openFileSelector, IListSelector listSelector)
		{
			this.presets = presets;
			this.saveFileSelector = saveFileSelector;
			this.openFileSelector = openFileSelector;
			this.listSelector = listSelector;
			this.messageBox = messageBox;

			ImportFileCommand = new DelegateCommand(w => ImportFile(), w=> items.Item != null);
			// Export needs a selected preset with at least one checked name. Import needs only a
			// selected preset, which also guards the items.Item.Item access in ImportFile.
			ExportToFileCommand = new DelegateCommand(w => ExportToFile(), w => items.Item != null && items.Item.Items.Elements.Count(w2 => w2.Checked.Item) > 0);

			Reload(null);
		}

		private void ImportFile()
		{
		    try
		    {
                var fileName = openFileSelector.SelectOpenFile(null, "XML File (*.xml)|*.xml");
                if (fileName == null)
                    return;

                XmlDocument xmlDoc = new XmlDocument();
                // A null resolver stops the loaded file from fetching external resources such as
                // DTDs.
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(fileName);

                var selected = listSelector.SelectItems(xmlDoc.DocumentElement.ChildNodes.OfType<XmlElement>().Select(w => w.GetAttribute("Name")));
                // A null result means the user cancelled the selection.
                if (selected == null)
                    return;

                var selectedItem = items.Item.Item;

                var selectedDoc = selectedItem.Document;

                var elementsToImport = xmlDoc.DocumentElement.ChildNodes.OfType<XmlElement>().Where(e => selected.Contains(e.GetAttribute("Name"))).ToArray();
                // Example: the file has A and B, the preset has B and C, and the user picks B. The
                // preset's B is removed and the file's B is appended, giving C then the new B. A
                // picked name that the preset lacks is simply added.
                var elementsToExport = selectedDoc.DocumentElement.ChildNodes.OfType<XmlElement>().Where(e => selected.Contains(e.GetAttribute("Name"))).ToArray();
                foreach (var e in elementsToExport)
                {
                    selectedDoc.DocumentElement.RemoveChild(e);
                }

                foreach (var e in elementsToImport)
                {
                    // ImportNode makes a deep copy owned by the preset document, because a node
                    // from another document cannot be appended directly.
                    selectedDoc.DocumentElement.AppendChild(selectedDoc.ImportNode(e, true));
                }

                presets.UpdateInDb(selectedItem);
                Reload(selectedItem.Name);
		    }
		    catch(Exception e)
		    {
			    // Any failure, including a malformed file, is logged and shown in a message box
			    // instead of propagating.
			    Log.WriteCritical(e);
			    messageBox.ShowMessageBox("Ошибка импорта");
		    }
		}

	
		private void Reload(string selectedName)
		{
			items.Clear();
			LoadingState.Item = true;
			
			// The list is cleared and the loading flag is raised before the database is read off
			// the calling thread. The continuation runs on the caller's synchronization context,
			// so collection and command updates happen there.
			Task.Factory.StartNew(() =>
						          {
							          return presets.LoadFromDb().ToArray();
						          }).ContinueWith(lt =>
							          {
                                          // If loading failed, the list stays empty, the selection
                                          // below becomes null and both commands disable.
                                          if (lt.Exception == null)
                                          {
								              items.AddItems(lt.Result.Select(w => new ToStoreItem()
                                                                            {
											                                    Item = w,
											                                    Items = new CollectionWithChecks<string>(w.Elements.OrderBy(w2 => w2), ExportToFileCommand.InvalidateCanExecute)
										                                    }));
                                          }
                                          if (selectedName == null) items.Item = Items.Items.FirstOrDefault();
                                          else items.Item = items.Items.Where(w => w.Item.Name == selectedName).FirstOrDefault();

								          LoadingState.Item = false;

								          ImportFileCommand.InvalidateCanExecute();
								          ExportToFileCommand.InvalidateCanExecute();
							          }, TaskScheduler.FromCurrentSynchronizationContext());
		}

		private void ExportToFile()
		{
			var presetItem = items.Item.Item;

			var fileName = saveFileSelector.SelectSaveFile(items.Item.Item.Name + ".xml", "XML File (*.xml)|*.xml");
			if (fileName != null)
			{
				var doc = new XmlDocument();
				doc.AppendChild(doc.ImportNode(presetItem.Document.DocumentElement,true));
				// The copy is made first so that removals never touch the stored preset. The
				// children are snapshotted because RemoveChild changes the live ChildNodes list.
				foreach (var e in doc.DocumentElement.ChildNodes.OfType<XmlElement>().ToArray())
				{
					// Children with a missing or empty Name are kept in every export.
					if (!string.IsNullOrEmpty(e.GetAttribute("Name")))
					{
						var name = e.GetAttribute("Name");
						if (items.Item.Items.CheckedItems.Contains(name) == false)
						{
							doc.DocumentElement.RemoveChild(e);
						}
					}
				}
				doc.Save(fileName);
			}
		}
	}
}
