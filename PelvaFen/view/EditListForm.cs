/*
 * A dialog shows the cells of one measurement date in a grid and lets the user correct their
 * temperatures. The grid is fed by a chain of binding sources: Sites, then Banks, then Dates, then
 * Cells. Setting UnitDataSet rewires that chain, DataIdPosition picks the date, and
 * SelectedRowIndex picks the cell focused when the form is shown. After each temperature edit,
 * CellEndEdit rounds the value and compares it with the bank's OverTemp. It then updates the
 * cell's TemperatureState and Status, changes the bank's State for the newest date only, and
 * records the cell ID in EditCellList.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using NorbeMex._2008.core.data;

namespace PelvaFen.view
{
  /// <summary>
  /// Dialog for correcting cell temperatures of one bank. CurrentBankRow must be set before the
  /// user edits a cell, because CellEndEdit reads its OverTemp and may change its State.
  /// </summary>
  public class EditListForm : Form
  {
    /// <summary>
    /// Backing field for CurrentBankRow; CellEndEdit reads OverTemp from it directly, so it must
    /// hold a row before any temperature edit.
    /// </summary>
    private UnitDataSet.BanksRow _currentBankRow;
    /// <summary>
    /// Only stored and returned by DateID; CellEndEdit filters by the edited cell's own DateID
    /// instead.
    /// </summary>
    private int _dateID;
    /// <summary>
    /// Created lazily by EditCellList; each edited CellID appears in it at most once.
    /// </summary>
    private List<int> _editCellList;
    /// <summary>
    /// Read by EditListForm_Shown, so it must be set before the form is shown to take effect.
    /// </summary>
    private int _selectedRowIndex;

    private IContainer components;
    private DataGridView dataGridView1;
    /// <summary>
    /// Starts as an empty dataset made in InitializeComponent; the UnitDataSet setter replaces it
    /// with the caller's dataset.
    /// </summary>
    private UnitDataSet unitDataSet1;
    private BindingSource datesCellsBindingSource;
    private BindingSource banksDatesBindingSource;
    private BindingSource banksBindingSource;
    private BindingSource sitesBindingSource;
    private DataGridViewTextBoxColumn cellIDDataGridViewTextBoxColumn;
    private DataGridViewTextBoxColumn cellNoDataGridViewTextBoxColumn;
    private DataGridViewTextBoxColumn resistanceDataGridViewTextBoxColumn;
    private DataGridViewTextBoxColumn resistPerDataGridViewTextBoxColumn;
    private DataGridViewTextBoxColumn voltageDataGridViewTextBoxColumn;
    private DataGridViewTextBoxColumn temperatureDataGridViewTextBoxColumn;
    private DataGridViewTextBoxColumn statusDataGridViewTextBoxColumn;
    private DataGridViewTextBoxColumn dateIDDataGridViewTextBoxColumn;
    private DataGridViewTextBoxColumn resistanceStateDataGridViewTextBoxColumn;
    private DataGridViewTextBoxColumn voltageStateDataGridViewTextBoxColumn;
    private DataGridViewTextBoxColumn temperatureStateDataGridViewTextBoxColumn;
    private DataGridViewTextBoxColumn sgValueDataGridViewTextBoxColumn;
    private DataGridViewTextBoxColumn sgUnitDataGridViewTextBoxColumn;
    private DataGridViewTextBoxColumn sgTempDataGridViewTextBoxColumn;
    private DataGridViewTextBoxColumn sgTempUnitDataGridViewTextBoxColumn;
    private TableLayoutPanel tableLayoutPanel1;
    private Button oKbutton1;


    /// <summary>
    /// Default ctr
    /// </summary>
    public EditListForm()
    {
      InitializeComponent();
    }

    ///<summary>
    ///SetBindingSource
    /// </summary>
    public void SetBindingSource(BindingSource source)
    {
      // CellEndEdit still reads the edited row from datesCellsBindingSource.Current, not from this
      // source.
      this.dataGridView1.DataSource = source;
    }


    /// <summary>
    /// UnitDataSet
    /// </summary>
    public UnitDataSet UnitDataSet
    {
      get { return unitDataSet1; }
      set
      {
        unitDataSet1 = value;
        // Rebinding the sites source makes the Sites, Banks, Dates and Cells chain follow the new
        // dataset.
        this.sitesBindingSource.DataSource = this.unitDataSet1;
        // Mono's BindingSource does not follow a relation of a parent BindingSource: each level is
        // handed the child view of its parent's current row instead.
        FollowRelation(this.sitesBindingSource, this.banksBindingSource, "Sites_Banks");
        FollowRelation(this.banksBindingSource, this.banksDatesBindingSource, "Banks_Dates");
        FollowRelation(this.banksDatesBindingSource, this.datesCellsBindingSource, "Dates_Cells");
      }
    }

    /// <summary>
    /// Runs the handler once straight away so the child is filled before any move, then again on
    /// every position change of the parent. If the parent has no current row, the child gets a null
    /// source and shows nothing. DataMember is cleared first so the relation name set in
    /// InitializeComponent is not looked up on the new child view.
    /// </summary>
    private static void FollowRelation(BindingSource parent, BindingSource child, string relation)
    {
      EventHandler follow = (s, e) =>
      {
        DataRowView current = parent.Current as DataRowView;
        child.DataMember = "";
        child.DataSource = current == null ? null : current.CreateChildView(relation);
      };
      parent.PositionChanged += follow;
      follow(parent, EventArgs.Empty);
    }

    /// <summary>
    /// Current bank member
    /// </summary>
    public UnitDataSet.BanksRow CurrentBankRow
    {
      get { return _currentBankRow; }
      set { _currentBankRow = value; }
    }

    ///<summary>
    ///Current active DateID
    /// </summary>
    public int DateID
    {
      get { return _dateID; }
      set { _dateID = value; }
    }

    /// <summary>
    /// Current data position
    /// </summary>
    public int DataIdPosition
    {
      // Index into the dates sorted by MesurementDate DESC, so 0 is the latest.
      get { return this.banksDatesBindingSource.Position; }
      // Moving the dates source fires its PositionChanged handler from FollowRelation, which
      // rebinds the cells source to the chosen date's cells.
      set { this.banksDatesBindingSource.Position = value; }
    }

    ///<summary>
    ///List with changed cells
    /// </summary>
    public List<int> EditCellList
    {
      // Created on first use, so callers never get null.
      get
      {
        if (_editCellList == null)
        {
          _editCellList = new List<int>();
        }
        return _editCellList;
      }
    }

    /// <summary>
    /// Selected row index
    /// </summary>
    public int SelectedRowIndex
    {
      get { return _selectedRowIndex; }
      set { _selectedRowIndex = value; }
    }

    private void EditListForm_Shown(object sender, EventArgs e)
    {
      try
      {
        // Index 5 is the temperature column. An out-of-range row index leaves nothing selected
        // instead of failing.
        var cell = dataGridView1.Rows[_selectedRowIndex].Cells[5];
        cell.Selected = true;
      }
      catch (Exception)
      {
      }
    }

    /// <summary>
    /// Shows conversion errors, such as non-numeric temperature text, instead of the default grid
    /// error dialog.
    /// </summary>
    private void dataGridView1_DataError(object sender, DataGridViewDataErrorEventArgs e)
    {
      MessageBox.Show(e.Exception.Message);
    }

    /// <summary>
    /// Only the temperature column (index 5) is handled. Status codes are 2 for Fail, 1 for Warn
    /// and 0 for Normal, matching the Fail, Warn and Normal strings.
    /// </summary>
    private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
    {
      if (e.ColumnIndex == 5)
      {
        // The edited row comes from the cells source's current item rather than e.RowIndex. An
        // empty source or a row that is not a Cells row ends the handler with nothing recorded.
        var rv = datesCellsBindingSource.Current as DataRowView;
        if (rv == null) return;

        var cell = rv.Row as UnitDataSet.CellsRow;
        if (cell == null) return;

        //temperature set up
        if (!cell.IsTemperatureNull())
        {
          // Rounds to one decimal with halves away from zero: 23.25 becomes 23.3 and -1.25 becomes
          // -1.3.
          cell.Temperature = Math.Round(cell.Temperature, 1, MidpointRounding.AwayFromZero);

          // The limit itself is not over temperature, so a reading equal to OverTemp counts as
          // normal.
          if (cell.Temperature > _currentBankRow.OverTemp)
          {
            // Example with OverTemp 40: typing 40.04 rounds to 40.0 and stays normal, while 40.06
            // rounds to 40.1 and fails. A cell already at TemperatureState 2 skips every update
            // here but is still recorded at the end.
            if (cell.TemperatureState != 2)
            {
              cell.TemperatureState = 2;

              // Status becomes Fail whatever the voltage and resistance states are.
              if (cell.Status != AbsUnitDataLoader.FailString)
                cell.Status = AbsUnitDataLoader.FailString;

              // Dates are sorted newest first, so position 0 is the latest measurement. Only the
              // latest measurement changes the bank state.
              if (DataIdPosition == 0)
              {
                // A temperature failure on the newest date raises the bank straight to Fail with
                // no look at other cells.
                if (CurrentBankRow.State != 2)
                  CurrentBankRow.State = 2;
              }
            }
          }
          else if (cell.Temperature <= _currentBankRow.OverTemp)
          {
            // A cell already at TemperatureState 0 keeps its Status, and the bank is left
            // untouched.
            if (cell.TemperatureState != 0)
            {
              cell.TemperatureState = 0;

              if (cell.Status != AbsUnitDataLoader.NormalString)
              {
                // A failing voltage or resistance keeps the cell at Fail, so neither the cell
                // status nor the bank state is lowered.
                if (cell.VoltageState == 2 || cell.ResistanceState == 2)
                {
                  // The early return skips the recording step at the end of the method, so the ID
                  // is added here instead.
                  if (!EditCellList.Contains(cell.CellID))
                    EditCellList.Add(cell.CellID);
                  return;
                }

                // Example: VoltageState 1 with ResistanceState 0 gives Warn; both at 0 gives
                // Normal.
                if (cell.VoltageState == 1 || cell.ResistanceState == 1)
                  cell.Status = AbsUnitDataLoader.WarnString;
                else
                  cell.Status = AbsUnitDataLoader.NormalString;


                // The bank drops to Normal only when no other cell is Fail or Warn and this cell
                // is not Warn. Otherwise it drops to Warn.
                if (DataIdPosition == 0 && CurrentBankRow.State != 0)
                {
                  // DataTable.Select applies a filter expression to the whole cell table, limited
                  // to the same date and excluding this cell. If any such cell is Fail, the bank
                  // State is left as it was.
                  var rezult =
                    (unitDataSet1.Cells.Select(String.Format("CellID <> {0} AND Status = '{1}' AND DateID = {2}", cell.CellID,
                                                             AbsUnitDataLoader.FailString, cell.DateID))) as UnitDataSet.CellsRow[];
                  if (rezult == null || rezult.Length == 0)
                  {
                    var rez =
                      (unitDataSet1.Cells.Select(String.Format("CellID <> {0} AND Status = '{1}' AND DateID = {2}", cell.CellID,
                                                               AbsUnitDataLoader.WarnString, cell.DateID))) as
                      UnitDataSet.CellsRow[];

                    // Example: no other Warn cell and this cell Normal sets the bank to 0; this
                    // cell Warn sets it to 1.
                    if (rez == null || rez.Length == 0)
                    {
                      if (cell.Status == AbsUnitDataLoader.WarnString)
                      {
                        if (CurrentBankRow.State != 1)
                          CurrentBankRow.State = 1;
                      }
                      else
                        CurrentBankRow.State = 0;
                    }
                    else
                    {
                      // Another Warn cell on the same date holds the bank at Warn.
                      if (CurrentBankRow.State != 1)
                        CurrentBankRow.State = 1;
                    }
                  }
                }
              }
            }
          }
        }

        // Each edited cell ID is recorded once, even when its state did not change.
        if (!EditCellList.Contains(cell.CellID))
        {
          EditCellList.Add(cell.CellID);
        }
      }
    }

    private void dataGridView1_CellParsing(object sender, DataGridViewCellParsingEventArgs e)
    {
    }

    private void dataGridView1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
    {
    }

    private void oKbutton1_Click(object sender, EventArgs e)
    {
      // Setting DialogResult closes the form when it was opened with ShowDialog.
      DialogResult = DialogResult.OK;
    }

    protected override void Dispose(bool disposing)
    {
      // The detaching below runs only when disposing managed resources and the container exists;
      // base.Dispose runs in either case.
      if (disposing && (components != null))
      {
        unitDataSet1 = null;
        unitDataSet1 = null;

        // Detaches every binding source so none of them keeps referring to the dataset after
        // disposal.
        this.dataGridView1.DataBindings.Clear();

        // Sources are detached child first, cells before dates, banks and sites.
        this.datesCellsBindingSource.DataMember = null;
        this.datesCellsBindingSource.DataSource = null;

        this.banksDatesBindingSource.Sort = "";
        this.banksDatesBindingSource.DataMember = null;
        this.banksDatesBindingSource.DataSource = null;

        this.banksBindingSource.DataMember = null;
        this.banksBindingSource.DataSource = null;

        this.sitesBindingSource.DataMember = null;
        this.sitesBindingSource.DataSource = null;

        // This also disposes the four binding sources, because InitializeComponent created them
        // with components as their container.
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Columns are added in a fixed order, and the handlers rely on the temperature column staying
    /// at index 5.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new Container();
      var resources = new ComponentResourceManager(typeof(EditListForm));
      this.dataGridView1 = new DataGridView();
      this.cellIDDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
      this.cellNoDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
      this.resistanceDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
      this.resistPerDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
      this.voltageDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
      this.temperatureDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
      this.statusDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
      this.dateIDDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
      this.resistanceStateDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
      this.voltageStateDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
      this.temperatureStateDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
      this.sgValueDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
      this.sgUnitDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
      this.sgTempDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
      this.sgTempUnitDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
      this.datesCellsBindingSource = new BindingSource(this.components);
      this.banksDatesBindingSource = new BindingSource(this.components);
      this.banksBindingSource = new BindingSource(this.components);
      this.sitesBindingSource = new BindingSource(this.components);
      this.unitDataSet1 = new UnitDataSet();
      this.tableLayoutPanel1 = new TableLayoutPanel();
      this.oKbutton1 = new Button();
      ((ISupportInitialize)(this.dataGridView1)).BeginInit();
      ((ISupportInitialize)(this.datesCellsBindingSource)).BeginInit();
      ((ISupportInitialize)(this.banksDatesBindingSource)).BeginInit();
      ((ISupportInitialize)(this.banksBindingSource)).BeginInit();
      ((ISupportInitialize)(this.sitesBindingSource)).BeginInit();
      ((ISupportInitialize)(this.unitDataSet1)).BeginInit();
      this.tableLayoutPanel1.SuspendLayout();
      this.SuspendLayout();
      // 
      // dataGridView1
      // 
      this.dataGridView1.AllowUserToAddRows = false;
      this.dataGridView1.AllowUserToDeleteRows = false;
      this.dataGridView1.AutoGenerateColumns = false;
      this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dataGridView1.Columns.AddRange(new DataGridViewColumn[]
                                            {
                                              this.cellIDDataGridViewTextBoxColumn,
                                              this.cellNoDataGridViewTextBoxColumn,
                                              this.resistanceDataGridViewTextBoxColumn,
                                              this.resistPerDataGridViewTextBoxColumn,
                                              this.voltageDataGridViewTextBoxColumn,
                                              this.temperatureDataGridViewTextBoxColumn,
                                              this.statusDataGridViewTextBoxColumn,
                                              this.dateIDDataGridViewTextBoxColumn,
                                              this.resistanceStateDataGridViewTextBoxColumn,
                                              this.voltageStateDataGridViewTextBoxColumn,
                                              this.temperatureStateDataGridViewTextBoxColumn,
                                              this.sgValueDataGridViewTextBoxColumn,
                                              this.sgUnitDataGridViewTextBoxColumn,
                                              this.sgTempDataGridViewTextBoxColumn,
                                              this.sgTempUnitDataGridViewTextBoxColumn
                                            });
      this.tableLayoutPanel1.SetColumnSpan(this.dataGridView1, 2);
      this.dataGridView1.DataSource = this.datesCellsBindingSource;
      this.dataGridView1.Dock = DockStyle.Fill;
      this.dataGridView1.Location = new Point(0, 0);
      this.dataGridView1.Margin = new Padding(0);
      this.dataGridView1.MultiSelect = false;
      this.dataGridView1.Name = "dataGridView1";
      this.dataGridView1.RowTemplate.Height = 23;
      this.dataGridView1.Size = new Size(266, 452);
      this.dataGridView1.TabIndex = 0;
      this.dataGridView1.CellValueChanged += new DataGridViewCellEventHandler(this.dataGridView1_CellValueChanged);
      this.dataGridView1.CellParsing += new DataGridViewCellParsingEventHandler(this.dataGridView1_CellParsing);
      this.dataGridView1.CellEndEdit += new DataGridViewCellEventHandler(this.dataGridView1_CellEndEdit);
      this.dataGridView1.DataError += new DataGridViewDataErrorEventHandler(this.dataGridView1_DataError);
      // 
      // cellIDDataGridViewTextBoxColumn
      // 
      this.cellIDDataGridViewTextBoxColumn.DataPropertyName = "CellID";
      this.cellIDDataGridViewTextBoxColumn.HeaderText = "CellID";
      this.cellIDDataGridViewTextBoxColumn.Name = "cellIDDataGridViewTextBoxColumn";
      this.cellIDDataGridViewTextBoxColumn.Visible = false;
      // 
      // cellNoDataGridViewTextBoxColumn
      // 
      this.cellNoDataGridViewTextBoxColumn.DataPropertyName = "CellNo";
      this.cellNoDataGridViewTextBoxColumn.HeaderText = "N.";
      this.cellNoDataGridViewTextBoxColumn.Name = "cellNoDataGridViewTextBoxColumn";
      this.cellNoDataGridViewTextBoxColumn.ReadOnly = true;
      this.cellNoDataGridViewTextBoxColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
      // 
      // resistanceDataGridViewTextBoxColumn
      // 
      this.resistanceDataGridViewTextBoxColumn.DataPropertyName = "Resistance";
      this.resistanceDataGridViewTextBoxColumn.HeaderText = "Resistance";
      this.resistanceDataGridViewTextBoxColumn.Name = "resistanceDataGridViewTextBoxColumn";
      this.resistanceDataGridViewTextBoxColumn.Visible = false;
      // 
      // resistPerDataGridViewTextBoxColumn
      // 
      this.resistPerDataGridViewTextBoxColumn.DataPropertyName = "ResistPer";
      this.resistPerDataGridViewTextBoxColumn.HeaderText = "ResistPer";
      this.resistPerDataGridViewTextBoxColumn.Name = "resistPerDataGridViewTextBoxColumn";
      this.resistPerDataGridViewTextBoxColumn.Visible = false;
      // 
      // voltageDataGridViewTextBoxColumn
      // 
      this.voltageDataGridViewTextBoxColumn.DataPropertyName = "Voltage";
      this.voltageDataGridViewTextBoxColumn.HeaderText = "Voltage";
      this.voltageDataGridViewTextBoxColumn.Name = "voltageDataGridViewTextBoxColumn";
      this.voltageDataGridViewTextBoxColumn.Visible = false;
      // 
      // temperatureDataGridViewTextBoxColumn
      // 
      this.temperatureDataGridViewTextBoxColumn.DataPropertyName = "Temperature";
      this.temperatureDataGridViewTextBoxColumn.HeaderText = "Temp.";
      this.temperatureDataGridViewTextBoxColumn.Name = "temperatureDataGridViewTextBoxColumn";
      this.temperatureDataGridViewTextBoxColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
      // 
      // statusDataGridViewTextBoxColumn
      // 
      this.statusDataGridViewTextBoxColumn.DataPropertyName = "Status";
      this.statusDataGridViewTextBoxColumn.HeaderText = "Status";
      this.statusDataGridViewTextBoxColumn.Name = "statusDataGridViewTextBoxColumn";
      this.statusDataGridViewTextBoxColumn.Visible = false;
      // 
      // dateIDDataGridViewTextBoxColumn
      // 
      this.dateIDDataGridViewTextBoxColumn.DataPropertyName = "DateID";
      this.dateIDDataGridViewTextBoxColumn.HeaderText = "DateID";
      this.dateIDDataGridViewTextBoxColumn.Name = "dateIDDataGridViewTextBoxColumn";
      this.dateIDDataGridViewTextBoxColumn.Visible = false;
      // 
      // resistanceStateDataGridViewTextBoxColumn
      // 
      this.resistanceStateDataGridViewTextBoxColumn.DataPropertyName = "ResistanceState";
      this.resistanceStateDataGridViewTextBoxColumn.HeaderText = "ResistanceState";
      this.resistanceStateDataGridViewTextBoxColumn.Name = "resistanceStateDataGridViewTextBoxColumn";
      this.resistanceStateDataGridViewTextBoxColumn.Visible = false;
      // 
      // voltageStateDataGridViewTextBoxColumn
      // 
      this.voltageStateDataGridViewTextBoxColumn.DataPropertyName = "VoltageState";
      this.voltageStateDataGridViewTextBoxColumn.HeaderText = "VoltageState";
      this.voltageStateDataGridViewTextBoxColumn.Name = "voltageStateDataGridViewTextBoxColumn";
      this.voltageStateDataGridViewTextBoxColumn.Visible = false;
      // 
      // temperatureStateDataGridViewTextBoxColumn
      // 
      this.temperatureStateDataGridViewTextBoxColumn.DataPropertyName = "TemperatureState";
      this.temperatureStateDataGridViewTextBoxColumn.HeaderText = "TemperatureState";
      this.temperatureStateDataGridViewTextBoxColumn.Name = "temperatureStateDataGridViewTextBoxColumn";
      this.temperatureStateDataGridViewTextBoxColumn.Visible = false;
      // 
      // sgValueDataGridViewTextBoxColumn
      // 
      this.sgValueDataGridViewTextBoxColumn.DataPropertyName = "SgValue";
      this.sgValueDataGridViewTextBoxColumn.HeaderText = "SgValue";
      this.sgValueDataGridViewTextBoxColumn.Name = "sgValueDataGridViewTextBoxColumn";
      this.sgValueDataGridViewTextBoxColumn.Visible = false;
      // 
      // sgUnitDataGridViewTextBoxColumn
      // 
      this.sgUnitDataGridViewTextBoxColumn.DataPropertyName = "SgUnit";
      this.sgUnitDataGridViewTextBoxColumn.HeaderText = "SgUnit";
      this.sgUnitDataGridViewTextBoxColumn.Name = "sgUnitDataGridViewTextBoxColumn";
      this.sgUnitDataGridViewTextBoxColumn.Visible = false;
      // 
      // sgTempDataGridViewTextBoxColumn
      // 
      this.sgTempDataGridViewTextBoxColumn.DataPropertyName = "SgTemp";
      this.sgTempDataGridViewTextBoxColumn.HeaderText = "SgTemp";
      this.sgTempDataGridViewTextBoxColumn.Name = "sgTempDataGridViewTextBoxColumn";
      this.sgTempDataGridViewTextBoxColumn.Visible = false;
      // 
      // sgTempUnitDataGridViewTextBoxColumn
      // 
      this.sgTempUnitDataGridViewTextBoxColumn.DataPropertyName = "SgTempUnit";
      this.sgTempUnitDataGridViewTextBoxColumn.HeaderText = "SgTempUnit";
      this.sgTempUnitDataGridViewTextBoxColumn.Name = "sgTempUnitDataGridViewTextBoxColumn";
      this.sgTempUnitDataGridViewTextBoxColumn.Visible = false;
      // 
      // datesCellsBindingSource
      // 
      this.datesCellsBindingSource.DataMember = "Dates_Cells";
      this.datesCellsBindingSource.DataSource = this.banksDatesBindingSource;
      // 
      // banksDatesBindingSource
      // 
      this.banksDatesBindingSource.DataMember = "Banks_Dates";
      this.banksDatesBindingSource.DataSource = this.banksBindingSource;
      // No Sort "MesurementDate DESC": Mono's BindingSource cannot sort a relation view; the unit
      // data loaders add the dates newest first already.
      // 
      // banksBindingSource
      // 
      this.banksBindingSource.DataMember = "Sites_Banks";
      this.banksBindingSource.DataSource = this.sitesBindingSource;
      // 
      // sitesBindingSource
      // 
      this.sitesBindingSource.DataMember = "Sites";
      this.sitesBindingSource.DataSource = this.unitDataSet1;
      // 
      // unitDataSet1
      // 
      this.unitDataSet1.DataSetName = "UnitDataSet";
      this.unitDataSet1.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
      // 
      // tableLayoutPanel1
      // 
      this.tableLayoutPanel1.ColumnCount = 2;
      this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
      this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 86F));
      this.tableLayoutPanel1.Controls.Add(this.dataGridView1, 0, 0);
      this.tableLayoutPanel1.Controls.Add(this.oKbutton1, 1, 1);
      this.tableLayoutPanel1.Dock = DockStyle.Fill;
      this.tableLayoutPanel1.Location = new Point(0, 0);
      this.tableLayoutPanel1.Name = "tableLayoutPanel1";
      this.tableLayoutPanel1.RowCount = 2;
      this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
      this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 43F));
      this.tableLayoutPanel1.Size = new Size(266, 495);
      this.tableLayoutPanel1.TabIndex = 1;
      // 
      // oKbutton1
      // 
      this.oKbutton1.Location = new Point(183, 455);
      this.oKbutton1.Name = "oKbutton1";
      this.oKbutton1.Size = new Size(64, 25);
      this.oKbutton1.TabIndex = 1;
      this.oKbutton1.Text = "OK";
      this.oKbutton1.UseVisualStyleBackColor = true;
      this.oKbutton1.Click += new EventHandler(this.oKbutton1_Click);
      // 
      // EditListForm
      // 
      this.AutoScaleDimensions = new SizeF(6F, 13F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.ClientSize = new Size(266, 495);
      this.Controls.Add(this.tableLayoutPanel1);
      this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
      this.Name = "EditListForm";
      this.StartPosition = FormStartPosition.CenterParent;
      this.Text = "Temperature edit window";
      this.Shown += new EventHandler(this.EditListForm_Shown);
      ((ISupportInitialize)(this.dataGridView1)).EndInit();
      ((ISupportInitialize)(this.datesCellsBindingSource)).EndInit();
      ((ISupportInitialize)(this.banksDatesBindingSource)).EndInit();
      ((ISupportInitialize)(this.banksBindingSource)).EndInit();
      ((ISupportInitialize)(this.sitesBindingSource)).EndInit();
      ((ISupportInitialize)(this.unitDataSet1)).EndInit();
      this.tableLayoutPanel1.ResumeLayout(false);
      this.ResumeLayout(false);
    }
  }
}
