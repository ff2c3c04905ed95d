/*
 * Lists the payment file infos from PaymentFileInfoPool in a hierarchical grid, with a checkbox
 * selector column in front, and reports through HasCheckdRowsChanged whether any row is checked.
 * The constructor order matters: RetrieveStructure builds the columns from the bound type first,
 * and column formats, the selector column and the format conditions all look columns up by name
 * afterwards. ReloadData is subscribed to the pool's ListHasChanged and unsubscribed when the
 * control is disposed. Each reload rebuilds the binding source, runs the hierarchical workaround,
 * and then notifies listeners.
 */
using FIBUExport.Connectivity.PaymentInfo;
using Janus.Windows.GridEX;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace FIBUGUI.UserControls
{
    public partial class PaymentSumControl : UserControl
    {
        /// <summary>
        /// Used only to hand ReloadData to Control.Invoke.
        /// </summary>
        private delegate void ReloadDataEventHandler();

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="PaymentSumControl"/> class.
        /// </summary>
        public PaymentSumControl()
        {
            InitializeComponent();
            this.gridEX.RetrieveStructure(true);
            SetColumnProperties();
            this.ApplySelectorColumn();
            this.ReloadData();
            this.AddConditionalFormatting();
            var instance = PaymentFileInfoPool.Instance;
            // Delegate.Combine appends to any handlers already set, so other subscribers are kept.
            instance.ListHasChanged = (Action)Delegate.Combine(instance.ListHasChanged, new Action(ReloadData));
            // Removal works with a fresh Action, because delegates with the same target and method
            // compare equal.
            this.Disposed += (sender, e) =>
                instance.ListHasChanged = (Action)Delegate.Remove(instance.ListHasChanged, new Action(ReloadData));
        }

        /// <summary>
        /// Runs over every table, child tables included. Columns a table lacks come back null and
        /// are skipped. "N" gives group separators, and each count column is 30 pixels wide.
        /// </summary>
        private void SetColumnProperties()
        {
            foreach (GridEXTable table in gridEX.Tables)
            {
                GridEXColumn col = table.Columns["Amount"];
                if (col != null)
                {
                    col.FormatString = "N";
                }

                col = table.Columns["LastUpdateDate"];
                if (col != null)
                {
                    col.FormatString = "dd.MM.yyyy HH:mm";
                }

                col = table.Columns["ExecutedCount"];
                if (col != null)
                {
                    col.Width = 30;
                }

                col = table.Columns["PendingCount"];
                if (col != null)
                {
                    col.Width = 30;
                }

                col = table.Columns["FailedCount"];
                if (col != null)
                {
                    col.Width = 30;
                }
            }
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// FirstOrDefault stops at the first checked row, so this is true as soon as one row is
        /// checked.
        /// </summary>
        public bool HasCheckedRows
        {
            get { return this.gridEX.GetCheckedRows().FirstOrDefault() != null; }
        }

        /// <summary>
        /// Returns a materialized list, a snapshot of the checked rows. A row whose DataRow is not
        /// a PaymentFileInfo gives a null entry.
        /// </summary>
        public IEnumerable<PaymentFileInfo> SelectedRows
        {
            get
            {
                var checkedRows =
                    this.gridEX.GetCheckedRows()
                    .Select(row => row.DataRow as PaymentFileInfo)
                    .ToList();
                return checkedRows;
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// When called off the UI thread, it re-enters itself through Invoke, which blocks the
        /// caller until the reload has finished. Listeners are notified afterwards because new rows
        /// can change the checked state.
        /// </summary>
        public void ReloadData()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new ReloadDataEventHandler(this.ReloadData));
                return;
            }

            this.RefreshBindingSource();
            this.HierarchicalWorkaround();
            this.InvokeHasCheckdRowsChanged();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Called with the current HasCheckedRows value. When it is null, no notification is sent.
        /// </summary>
        public Action<bool> HasCheckdRowsChanged { get; set; }

        #endregion

        #region Ccontrol events

        private void gridEX_RowCheckStateChanged(object sender, RowCheckStateChangeEventArgs e)
        {
            this.InvokeHasCheckdRowsChanged();
        }

        #endregion

        #region Event handlers

        private void InvokeHasCheckdRowsChanged()
        {
            if (this.HasCheckdRowsChanged != null)
            {
                this.HasCheckdRowsChanged(this.HasCheckedRows);
            }
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Inserts the column at position 0 of the current table, bound to "Selected".
        /// ActAsSelector ties its checkbox to the rows GetCheckedRows returns, and
        /// UseHeaderSelector adds a check-all box to the header.
        /// </summary>
        private void ApplySelectorColumn()
        {
            // add selection template
            var selectionColumn =
                new GridEXColumn("Selected")
                {
                    Caption = string.Empty,
                    ColumnType = Janus.Windows.GridEX.ColumnType.CheckBox,
                    EditType = EditType.CheckBox,
                    BoundMode = ColumnBoundMode.Bound,
                    UseHeaderSelector = true,
                    ActAsSelector = true,
                    Width = 40,
                };
            this.gridEX.CurrentTable.Columns.Insert(0, selectionColumn);
        }

        /// <summary>
        /// Gives the grid a BindingContext if it has none yet, then expands and collapses every
        /// record and clears the selection. This leaves all rows collapsed and none selected.
        /// </summary>
        private void HierarchicalWorkaround()
        {
            if (this.gridEX.Hierarchical)
            {
                if (this.gridEX.BindingContext == null)
                {
                    this.gridEX.BindingContext = new BindingContext();
                }

                this.gridEX.ExpandRecords();
                this.gridEX.CollapseRecords();
                this.gridEX.SelectedItems.Clear();
            }
        }

        #region AddConditionalFormatting

        /// <summary>
        /// All conditions go on the root table and compare against strings such as "0". Example: a
        /// row with pending 0, failed 0 and executed 0 meets both the green and the yellow
        /// condition.
        /// </summary>
        private void AddConditionalFormatting()
        {
            // has errors
            var condition01 =
                new GridEXFormatCondition(
                    this.gridEX.RootTable.Columns["FailedCount"],
                    ConditionOperator.NotEqual,
                    "0");
            condition01.FormatStyle.BackColor = Color.MistyRose;
            this.gridEX.RootTable.FormatConditions.Add(condition01);

            // completed
            var filterPending =
                new GridEXFilterCondition(
                    this.gridEX.RootTable.Columns["PendingCount"],
                    ConditionOperator.Equal,
                    "0");
            var filterErrors =
                new GridEXFilterCondition(
                    this.gridEX.RootTable.Columns["FailedCount"],
                    ConditionOperator.Equal,
                    "0");
            var filterTransmitted =
                new GridEXFilterCondition(
                    this.gridEX.RootTable.Columns["ExecutedCount"],
                    ConditionOperator.Equal,
                    "0");
            var filterDataTransmitted =
                new GridEXFilterCondition(
                    this.gridEX.RootTable.Columns["FileStatus"],
                    ConditionOperator.Equal,
                    "EINGELIEFERT");

            var completedFilter = new GridEXFilterCondition();
            completedFilter.AddCondition(filterPending);
            completedFilter.AddCondition(LogicalOperator.And, filterErrors);

            var fileTransmittited = new GridEXFilterCondition();
            // A clone is used because filterErrors is already part of completedFilter.
            fileTransmittited.AddCondition(filterErrors.Clone());
            fileTransmittited.AddCondition(LogicalOperator.And, filterTransmitted);

            var condition1 = new GridEXFormatCondition();
            condition1.FilterCondition = completedFilter;
            condition1.FormatStyle.BackColor = Color.LightGreen;
            this.gridEX.RootTable.FormatConditions.Add(condition1);
            
            var condition3 = new GridEXFormatCondition();
            condition3.FilterCondition = fileTransmittited;
            condition3.FormatStyle.BackColor = Color.LightYellow;
            this.gridEX.RootTable.FormatConditions.Add(condition3);

            var condition5 = new GridEXFormatCondition();
            condition5.FilterCondition = filterDataTransmitted;
            condition5.FormatStyle.BackColor = Color.DarkOrange;
            this.gridEX.RootTable.FormatConditions.Add(condition5);
        }

        #endregion

        #endregion

        #region Refresh data source

        /// <summary>
        /// The list is taken as a snapshot, so the count and the loop see the same items. With 20
        /// or fewer infos, all are shown. With 25, only those whose EntryDate is on or after today
        /// minus three months are shown.
        /// </summary>
        private void RefreshBindingSource()
        {
            this.paymentFileInfoBindingSource.Clear();
            var paymentFileInfos = PaymentFileInfoPool.Instance.PaymentFileInfos.ToList();
            var totalCount = paymentFileInfos.Count;
            foreach (var PaymentFileInfo 
                in paymentFileInfos.Where(info => totalCount <= 20 || info.EntryDate >= DateTime.Today.AddMonths(-3)))
            {
                this.paymentFileInfoBindingSource.Add(PaymentFileInfo);
            }
        }
        #endregion
    }
}
