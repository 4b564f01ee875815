/*
 * Lets the user view, add and delete named LUT presets for the current series' modality, kept in
 * two stores: a database one read and written through a RIS file stream, and a local one saved by
 * its settings singleton. Setting Series fills the read-only modality box and rebuilds the list
 * from both stores. Setting CurrentLut enables adding. Each add or delete reloads the database
 * store first when it is the target, edits the store array, writes it back to that store and then
 * rebuilds the list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Welsario.Framework;
using Welsario.Imaging;
using Welsario.MultiVox.Base;
namespace Welsario.MultiVox.BaseControllers
{
    public partial class LutEditDialog : Form
    {
        /// <summary>
        /// LUT whose parameters the add button saves; set through CurrentLut so the add button's
        /// enabled state follows it.
        /// </summary>
        LutF currentLut;

        /// <summary>
        /// Write-only: the series itself is not kept, only its modality text, which filters the
        /// list and every store lookup below.
        /// </summary>
        public ImageSeries Series
        {
            set
            {
                if (value == null)
                {
                    textBox_ModalityBox.Text = "";
                    UpdateListItems();
                }
                else
                {
                    if (value.InfoEx != null)
                        textBox_ModalityBox.Text = value.InfoEx.Modality;
                    UpdateListItems();
                }
            }
        }

        public LutF CurrentLut
        {
            get { return currentLut; }
            set 
            {
                currentLut = value;
                button_AddCurrent.Enabled = (currentLut != null);
            }
        }

        public LutEditDialog()
        {
            InitializeComponent();
            UpdateListItems();
        }

        /// <summary>
        /// Rebuilds the list with database entries first, then local ones, keeping only entries
        /// whose Modality equals the box text; a database entry named Bone shows as "DB: Bone", a
        /// local one as "LO: Bone".
        /// </summary>
        void UpdateListItems()
        {
            listBox_LUTItems.Items.Clear();
            foreach (LutStoreItem lsi in Framework.SerializableSettings<DbLutItems>.Instance.LutStoreItems)
            {
                if (lsi.Modality == textBox_ModalityBox.Text)
                    listBox_LUTItems.Items.Add(string.Format("DB: {0}", lsi.Name));
            }
            foreach (LutStoreItem lsi in Framework.SerializableSettings<LocalLutItems>.Instance.LutStoreItems)
            {
                if (lsi.Modality == textBox_ModalityBox.Text)
                    listBox_LUTItems.Items.Add(string.Format("LO: {0}", lsi.Name));
            }
        }

        /// <summary>
        /// Serializes into memory so that the stored file, opened later with FileMode.Create, is
        /// emptied only after serialization has already succeeded.
        /// </summary>
        private static byte[] SerializeDbLutItems()
        {
            var ms = new System.IO.MemoryStream();
            DbLutItems.Instance.Save(ms);
            return ms.ToArray();
        }

        /// <summary>
        /// Delete is enabled only while a list item is selected.
        /// </summary>
        private void listBox_LUTItems_SelectedIndexChanged(object sender, EventArgs e)
        {
            button_DeleteSelected.Enabled = (listBox_LUTItems.SelectedItem != null);
        }

        private void button_DeleteSelected_Click(object sender, EventArgs e)
        {
            string lutName = (string)listBox_LUTItems.SelectedItem;
            LutStoreItem[] store;
            bool isDb = false;

            // Both display prefixes are four characters long, so Substring(4) recovers the stored
            // name in either branch.
            if (lutName.StartsWith("DB: "))
            {
                isDb = true;
                lutName = lutName.Substring(4);

                // Reloads the database store before editing so the change is made against the
                // stored copy; a failed load is swallowed and the edit goes on with whatever
                // DbLutItems.Instance then holds.
                using (var dsinStream = RisInstance.Ris.FsInDbStream("/MultiVox/Application Settings/Luts/LutsSettings.xml", System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.ReadWrite))
                {
                    try
                    {
                        DbLutItems.Load(dsinStream);
                    }
                    catch
                    {
                    }                    
                }

                store = DbLutItems.Instance.LutStoreItems;
            }
            else
            {
                lutName = lutName.Substring(4);

                store = LocalLutItems.Instance.LutStoreItems;
            }

            // Iterates the original array while removing from a copy, so every entry matching both
            // modality and name is dropped, not just the first.
            List<LutStoreItem> newStore = new List<LutStoreItem>();
            newStore.AddRange(store);
            foreach (LutStoreItem s in store)
            {
                if (s.Modality == textBox_ModalityBox.Text && s.Name == lutName)
                    newStore.Remove(s);
            }

            store = newStore.ToArray();

            if (isDb)
            {
                DbLutItems.Instance.LutStoreItems = store;
                try
                {
                    byte[] data = SerializeDbLutItems();
                    using (var dsinStream = RisInstance.Ris.FsInDbStream("/MultiVox/Application Settings/Luts/LutsSettings.xml", System.IO.FileMode.Create, System.IO.FileAccess.Write))
                    {
                        dsinStream.Write(data, 0, data.Length);
                    }
                }
                catch (Exception ex)
                {
                    // A write failure is only reported; the in-memory database store already holds
                    // the edited array.
                    MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                LocalLutItems.Instance.LutStoreItems = store;
                LocalLutItems.Instance.Save();
            }


            UpdateListItems();
        }

        private void button_AddCurrent_Click(object sender, EventArgs e)
        {
            using (var nliDialog = new NewLutItemDialog())
            {
                // Without a RIS connection the database option is forced off and locked, so the
                // entry can only go to the local store.
                if (!RisConnector.RisConnected)
                    nliDialog.StoreInDb = nliDialog.StoreInDbChangeEnable = false;
                if (nliDialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                {
                    LutStoreItem lsi = new LutStoreItem();
                    lsi.Name = nliDialog.LutName;
                    lsi.Modality = textBox_ModalityBox.Text;
                    lsi.LutParams = CurrentLut.Params;

                    LutStoreItem[] store;

                    if (nliDialog.StoreInDb)
                    {
                        // Same reload as in delete, so the new entry is merged into the latest
                        // stored database list.
                        using (var dsinStream = RisInstance.Ris.FsInDbStream("/MultiVox/Application Settings/Luts/LutsSettings.xml", System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.ReadWrite))
                        {
                            try
                            {
                                DbLutItems.Load(dsinStream);
                            }
                            catch
                            {
                            }                            
                        }

                        store = DbLutItems.Instance.LutStoreItems;
                    }
                    else
                        store = LocalLutItems.Instance.LutStoreItems;

                    bool found = false;
                    // Every entry with the same modality and name is overwritten in place; if none
                    // matched, the array grows by one and the new entry goes last.
                    for (int i = 0; i < store.Length; i++)
                    {
                        if (store[i].Modality == textBox_ModalityBox.Text && store[i].Name == lsi.Name)
                        {
                            store[i] = lsi;
                            found = true;
                        }
                    }

                    if (!found)
                    {
                        Array.Resize(ref store, store.Length + 1);
                        store[store.Length - 1] = lsi;
                    }

                    // Writes back to whichever store was chosen above, using the same
                    // serialize-then-overwrite order as delete.
                    if (nliDialog.StoreInDb)
                    {
                        DbLutItems.Instance.LutStoreItems = store;
                        try
                        {
                            byte[] data = SerializeDbLutItems();
                            using (var dsinStream = RisInstance.Ris.FsInDbStream("/MultiVox/Application Settings/Luts/LutsSettings.xml", System.IO.FileMode.Create, System.IO.FileAccess.Write))
                            {
                                dsinStream.Write(data, 0, data.Length);
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else
                    {
                        LocalLutItems.Instance.LutStoreItems = store;
                        LocalLutItems.Instance.Save();
                    }


                    UpdateListItems();
                }
            }
        }
    }
}
