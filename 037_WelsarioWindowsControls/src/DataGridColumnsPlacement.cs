using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Xml.Serialization;

namespace Welsario.Windows.Controls
{
    /// <summary>
    /// Provides facilities for automatically saving and restoring <see cref="DataGridView"/>
    /// columns placement.
    /// </summary>
    /// <remarks>
    /// Use <see cref="Value"/> and <see cref="ValueString"/> to import/export data grid layout to/from application settings.
    /// </remarks>
    [ToolboxBitmap(typeof(DataGridColumnsPlacement), "ToolboxBitmaps.DataGridColumnsPlacement.bmp")]
    [DefaultProperty("DataGridView")]
    public class DataGridColumnsPlacement : Component
    {
        private System.ComponentModel.IContainer components;

        #region Initialization
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }
        /// <summary>
        /// Initializes the component.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion

        #region Construction
        /// <summary>
        /// Create the component.
        /// </summary>
        public DataGridColumnsPlacement()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Create the component and add it to the specified container.
        /// </summary>
        /// <param name="container">Container holding the component.</param>
        public DataGridColumnsPlacement(IContainer container)
        {
            container.Add(this);
            InitializeComponent();
        }
        #endregion

        #region Items
        /// <summary>
        /// Gets or sets <see cref="DataGridView"/> controlled by the component.
        /// </summary>
        /// <value><see cref="DataGridView"/> controlled by the component.</value>
        [Description("DataGridView controlled by the component.")]
        [DefaultValue(null)]
        [Category("Behavior")]
        public DataGridView DataGridView { get { return m_DataGridView; } set { m_DataGridView = value; } }
        private DataGridView m_DataGridView;

        /// <summary>
        /// Gets or sets the columns properties of the controlled grid.
        /// </summary>
        /// <value>Array of <see cref="ColumnPlacement"/>.</value>
        [Browsable(false)]
        [ReadOnly(true)]
        public ColumnPlacement[] Value
        {
            get
            {
                // Throws if DataGridView has not been set.
                List<ColumnPlacement> cps = new List<ColumnPlacement>(m_DataGridView.ColumnCount);
                ColumnPlacement cp;
                // Each entry records the column name plus its visibility, display index and width,
                // in Columns collection order.
                foreach (DataGridViewColumn c in m_DataGridView.Columns)
                {
                    cp = new ColumnPlacement();
                    cp.Name = c.Name;
                    cp.FromColumn(c);
                    cps.Add(cp);
                }
                return cps.ToArray();
            }
            set
            {
                // first make columns invisible
                // in order implicit columns reordering not to bring troubles 
                DataGridViewColumn c;
                // Hidden columns are applied first so their display indexes are set before visible
                // columns are placed. Setting DisplayIndex shifts the other columns.
                foreach (ColumnPlacement cp in value)
                {
                    // Entries without a name, or naming a column the grid lacks, are skipped.
                    // Extra grid columns keep their current placement.
                    if (!cp.Visible && cp.Name != null)
                    {
                        c = m_DataGridView.Columns[cp.Name];
                        if (c != null)
                            cp.ToColumn(c);
                    }
                }
                // Visible columns go second, so their display indexes win over any shifts caused
                // by the hidden ones.
                foreach (ColumnPlacement cp in value)
                {
                    if (cp.Visible && cp.Name != null)
                    {
                        c = m_DataGridView.Columns[cp.Name];
                        if (c != null)
                            cp.ToColumn(c);
                    }
                }
            }
        }
        /// <summary>
        /// XML text form of Value, for storing in user settings.
        /// </summary>
        [ReadOnly(true)]
        [Browsable(false)]
        public string ValueString {
            get
            {
                using (StringWriter sw = new StringWriter())
                {
                    m_Serializer.Serialize(sw, Value);
                    return sw.ToString();
                }
            }
            set
            {
                using (StringReader sr = new StringReader(value))
                {
                    // The XmlSerializer throws on malformed text, and the StringReader constructor
                    // throws on null.
                    Value = (ColumnPlacement[])m_Serializer.Deserialize(sr);
                }
            }
        }
        #endregion

        #region Automation
        public void OpenVisibilityDialog()
        {
            DataGridColumnsVisibilityDialog dialog = new DataGridColumnsVisibilityDialog();
            dialog.DataGridView = m_DataGridView;
            dialog.ShowDialog();
        }
        public void OpenVisibilityDialog(MethodInvoker resetHandler)
        {
            DataGridColumnsVisibilityDialog dialog = new DataGridColumnsVisibilityDialog();
            dialog.DataGridView = m_DataGridView;
            dialog.ResetHandler = resetHandler;
            dialog.ShowDialog();
        }
        #endregion

        #region Classes
        /// <summary>
        /// Public fields and a parameterless constructor let XmlSerializer round-trip this type.
        /// </summary>
        public class ColumnPlacement
        {
            public string Name;
            public bool Visible;
            public int DisplayIndex;
            public int Width;
            public ColumnPlacement() 
            { 
            }
            internal void FromColumn(DataGridViewColumn c)
            {
                Visible = c.Visible;
                DisplayIndex = c.DisplayIndex;
                Width = c.Width;
            }
            /// <summary>
            /// Width is applied after DisplayIndex. A saved DisplayIndex outside the grid's column
            /// range throws.
            /// </summary>
            internal void ToColumn(DataGridViewColumn c)
            {
                c.Visible = Visible;
                c.DisplayIndex = DisplayIndex;
                c.Width = Width;
            }
        }
        #endregion
     
        /// <summary>
        /// Built once and shared, because creating an XmlSerializer for a type is costly.
        /// </summary>
        private static XmlSerializer m_Serializer = new XmlSerializer(typeof(ColumnPlacement[]));
    }
}
