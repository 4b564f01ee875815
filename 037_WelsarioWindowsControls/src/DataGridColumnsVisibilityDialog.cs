/*
 * Shows a dialog that lets the user show or hide the columns of the DataGridView assigned through
 * the DataGridView property, which must be set before the form loads. On load, each column's
 * header is listed with its current visibility, and that visibility is also copied into m_Visible.
 * Every check change is applied to the grid at once. Closing with Cancel copies m_Visible back,
 * while OK or Reset leaves the grid as changed.
 */
using System;
using System.Windows.Forms;
using System.Reflection;

namespace Welsario.Windows.Controls
{
  /// <summary>
  /// デフォルトデータグリッドビューのカラム表示設定ダイアログです。
  /// このダイアログでは、表示/非表示のみを選択できます。
  /// この表示、非表示の設定は、ベースとなっているデータグリッドビューに影響を与えます。
  /// </summary>
  internal class DataGridColumnsVisibilityDialog : Form
  {
    private DataGridView m_DataGridView;
    /// <summary>
    /// One flag per column, in Columns order, taken at load; Cancel restores the grid from these
    /// flags.
    /// </summary>
    private bool[] m_Visible;
    private MethodInvoker m_ResetHandler;

    private System.ComponentModel.IContainer components;
    private CheckedListBox checkedListBox;
    private Panel panel1;
    private Button button_OK;
    private Button button_Cancel;
    private Button button_All;
    private Button button_Reset;

    /// <summary>
    /// コンストラクタ
    /// </summary>
    public DataGridColumnsVisibilityDialog()
    {
      InitializeComponent();
    }

    /// <summary>
    /// ベースとなるデータグリッドビューそのものを指します。
    /// </summary>
    public DataGridView DataGridView
    {
      get { return m_DataGridView; }
      set { m_DataGridView = value; }
    }

    private void DataGridColumnsVisibilityDialog_Load(object sender, EventArgs e)
    {
      checkedListBox.Items.Clear();

      // カラムを表示するかどうかを表すフラグ群をためておく構造体の確保
      m_Visible = new bool[m_DataGridView.ColumnCount];

      int index = 0;
      // List item i stands for column i, which the ItemCheck handler relies on when it indexes
      // Columns with e.Index.
      foreach (DataGridViewColumn column in m_DataGridView.Columns)
      {
        checkedListBox.Items.Add(column.HeaderText);
        // This raises ItemCheck, which sets Visible to the value it already has.
        checkedListBox.SetItemChecked(index, column.Visible);
        m_Visible[index] = column.Visible;
        index++;
      }
    }

    private void DataGridColumnsVisibilityDialog_FormClosed(object sender, FormClosedEventArgs e)
    {
      if (DialogResult == DialogResult.Cancel)
      {
        // キャンセルで閉じた場合、変更がベースのデータグリッドビューに適用されないように元に戻す
        int index = 0;
        foreach (DataGridViewColumn column in m_DataGridView.Columns)
        {
          column.Visible = m_Visible[index];
          index++;
        }
      }
    }

    private void button_All_Click(object sender, EventArgs e)
    {
      for(int index = 0; index < checkedListBox.Items.Count; index++)
        checkedListBox.SetItemChecked(index, true);
    }

    private void checkedListBox_ItemCheck(object sender, ItemCheckEventArgs e)
    {
      // ItemCheck fires before the item's state changes, so NewValue, not the list's state, gives
      // the new visibility.
      m_DataGridView.Columns[e.Index].Visible = (e.NewValue == CheckState.Checked);
    }

    /// <summary>
    /// リセットボタンが押されたときに呼び出されるハンドラ
    /// </summary>
    public MethodInvoker ResetHandler
    {
      get { return m_ResetHandler; }
      set 
      { 
        m_ResetHandler = value;
        // The Reset button is only visible while a handler is assigned.
        button_Reset.Visible = (value != null);
      }
    }

    private void button_Reset_Click(object sender, EventArgs e)
    {
      m_ResetHandler();
      // Setting OK closes the dialog without restoring m_Visible.
      DialogResult = DialogResult.OK;
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
        components.Dispose();
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataGridColumnsVisibilityDialog));
      checkedListBox = new CheckedListBox();
      panel1 = new Panel();
      button_Reset = new Button();
      button_All = new Button();
      button_OK = new Button();
      button_Cancel = new Button();
      panel1.SuspendLayout();
      SuspendLayout();

      // checkedListBox
      checkedListBox.AccessibleDescription = null;
      checkedListBox.AccessibleName = null;
      resources.ApplyResources(checkedListBox, "checkedListBox");
      checkedListBox.BackgroundImage = null;
      checkedListBox.CheckOnClick = true;
      checkedListBox.Font = null;
      checkedListBox.FormattingEnabled = true;
      checkedListBox.Name = "checkedListBox";
      checkedListBox.ItemCheck += new ItemCheckEventHandler(checkedListBox_ItemCheck);

      // panel1
      panel1.AccessibleDescription = null;
      panel1.AccessibleName = null;
      resources.ApplyResources(panel1, "panel1");
      panel1.BackgroundImage = null;
      panel1.Controls.Add(button_Reset);
      panel1.Controls.Add(button_All);
      panel1.Controls.Add(button_OK);
      panel1.Controls.Add(button_Cancel);
      panel1.Font = null;
      panel1.Name = "panel1";

      // button_Reset
      button_Reset.AccessibleDescription = null;
      button_Reset.AccessibleName = null;
      resources.ApplyResources(button_Reset, "button_Reset");
      button_Reset.BackgroundImage = null;
      button_Reset.Font = null;
      button_Reset.Name = "button_Reset";
      button_Reset.UseVisualStyleBackColor = true;
      button_Reset.Click += new EventHandler(button_Reset_Click);

      // button_All
      button_All.AccessibleDescription = null;
      button_All.AccessibleName = null;
      resources.ApplyResources(button_All, "button_All");
      button_All.BackgroundImage = null;
      button_All.Font = null;
      button_All.Name = "button_All";
      button_All.UseVisualStyleBackColor = true;
      button_All.Click += new EventHandler(button_All_Click);

      // button_OK
      button_OK.AccessibleDescription = null;
      button_OK.AccessibleName = null;
      resources.ApplyResources(button_OK, "button_OK");
      button_OK.BackgroundImage = null;
      button_OK.DialogResult = DialogResult.OK;
      button_OK.Font = null;
      button_OK.Name = "button_OK";
      button_OK.UseVisualStyleBackColor = true;

      // button_Cancel
      button_Cancel.AccessibleDescription = null;
      button_Cancel.AccessibleName = null;
      resources.ApplyResources(button_Cancel, "button_Cancel");
      button_Cancel.BackgroundImage = null;
      button_Cancel.DialogResult = DialogResult.Cancel;
      button_Cancel.Font = null;
      button_Cancel.Name = "button_Cancel";
      button_Cancel.UseVisualStyleBackColor = true;

      // DataGridColumnsVisibilityDialog
      AccessibleDescription = null;
      AccessibleName = null;
      resources.ApplyResources(this, "$this");
      AutoScaleMode = AutoScaleMode.Font;
      BackgroundImage = null;
      Controls.Add(checkedListBox);
      Controls.Add(panel1);
      Font = null;
      Icon = null;
      MaximizeBox = false;
      MinimizeBox = false;
      Name = "DataGridColumnsVisibilityDialog";
      ShowIcon = false;
      ShowInTaskbar = false;
      Load += new EventHandler(DataGridColumnsVisibilityDialog_Load);
      FormClosed += new FormClosedEventHandler(DataGridColumnsVisibilityDialog_FormClosed);
      panel1.ResumeLayout(false);
      ResumeLayout(false);
    }
  }
}
