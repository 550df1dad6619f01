/*
 * WinForms log pane that lists the view model's NLog messages in a grid. Messages may arrive on
 * any thread; each one is marshalled to the UI thread and added as a row to a typed data table,
 * which a binding source sorts newest first by an increasing row number. A 500 ms one-shot timer
 * batches grid layout: the first message of a burst suspends layout and the tick resumes it.
 * Initialize must run before Load, since Load subscribes to the view model.
 */
using System;
using System.Windows.Forms;
using Brinefen.Core.WinForm;
using SolreVex.ViewModel;

namespace SolreVex.View
{
    /// <summary>
    /// The log pane: shows the lines NLogViewModel receives from NLog, newest first.
    /// </summary>
    public class NLogView : UserControl, IView
    {
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.UltraWinGrid.UltraGrid ultraGrid1;
        private BindingSource nLogControlControlDataSetBindingSource;
        private NLogControlDataSet controlDataSet;
        private Timer updateTimer;
        private NLogViewModel _viewModel;

        /// <summary>
        /// Next row number. It starts at 1 and rises by one per message, so the RowNo DESC sort
        /// puts the latest message on top.
        /// </summary>
        int _rowNo = 1;

        public NLogView()
        {
            InitializeComponent();
            // Set once the binding source has ended its initialization: Mono's BindingSource
            // takes a sort only when its list (here the table's view) is already resolved.
            nLogControlControlDataSetBindingSource.Sort = "RowNo DESC";
        }

        public void Initialize(IViewModel viewModel, Control parentControl)
        {
            // A view model of another type throws InvalidCastException here.
            _viewModel = (NLogViewModel) viewModel;
        }

        /// <summary>
        /// Stops the view model's subscription to NLog, then this view's to the view model.
        /// </summary>
        public void CloseView()
        {
            // Guards a view that was never initialized.
            if (_viewModel == null) return;
            _viewModel.Close();
            _viewModel.MessageReceived -= nLogMessageReceiver;
        }

        private void nLogViewLoad(object sender, EventArgs e)
        {
            _viewModel.MessageReceived += nLogMessageReceiver;
        }

        private NLogControlDataSet.DefaultDataTable GridDataTable
        {
            get { return controlDataSet.Default; }
        }

        private void nLogMessageReceiver(string timeStamp, string level, string message, string threadId)
        {
            if (ultraGrid1.InvokeRequired)
            {
                MethodInvoker methodInvoker = () => nLogMessageReceiver(timeStamp, level, message, threadId);
                // Invoke blocks the logging thread until the row has been added on the UI thread.
                Invoke(methodInvoker);
                return;
            }
            NLogControlDataSet.DefaultRow newRow = GridDataTable.NewDefaultRow();
            newRow.RowNo = _rowNo++;
            newRow.TimeStamp = timeStamp;
            newRow.Thread = threadId;
            newRow.Level = level;
            newRow.Text = message;
            GridDataTable.AddDefaultRow(newRow);
            // While the timer window is running, rows are only added; the grid redraws when the
            // tick resumes layout.
            if (updateTimer.Enabled) return;

            ultraGrid1.SuspendLayout();
            updateTimer.Start();
        }

        private void updateTimerTick(object sender, EventArgs e)
        {
            // One-shot: stopping here lets the next message restart the timer. MoveFirst selects
            // the newest row, and the layout suspended with the first row resumes.
            updateTimer.Stop();
            nLogControlControlDataSetBindingSource.MoveFirst();
            ultraGrid1.ResumeLayout();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing) CloseView();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Default", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RowNo", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TimeStamp");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Thread");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Level");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Text");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            this.ultraGrid1 = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.updateTimer = new System.Windows.Forms.Timer(this.components);
            this.nLogControlControlDataSetBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.controlDataSet = new NLogControlDataSet();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nLogControlControlDataSetBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.controlDataSet)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraGrid1
            // 
            this.ultraGrid1.DataSource = this.nLogControlControlDataSetBindingSource;
            appearance1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ultraGrid1.DisplayLayout.Appearance = appearance1;
            this.ultraGrid1.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            ultraGridColumn1.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn1.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Width = 44;
            ultraGridColumn2.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn2.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridColumn2.Format = "HH:mm:ss,fff";
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Width = 95;
            ultraGridColumn3.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn3.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn3.Width = 47;
            ultraGridColumn4.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn4.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridColumn4.Header.VisiblePosition = 3;
            ultraGridColumn4.Width = 49;
            ultraGridColumn5.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn5.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridColumn5.Header.VisiblePosition = 4;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5});
            appearance2.FontData.Name = "Courier New";
            ultraGridBand1.Override.RowAlternateAppearance = appearance2;
            appearance3.FontData.Name = "Courier New";
            ultraGridBand1.Override.RowAppearance = appearance3;
            this.ultraGrid1.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.ultraGrid1.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.ultraGrid1.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGrid1.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            appearance4.BackColor = System.Drawing.Color.AliceBlue;
            this.ultraGrid1.DisplayLayout.Override.FilterRowAppearance = appearance4;
            appearance5.BackColor = System.Drawing.Color.LightSteelBlue;
            this.ultraGrid1.DisplayLayout.Override.FilterRowAppearanceActive = appearance5;
            appearance6.BackColor = System.Drawing.Color.FloralWhite;
            this.ultraGrid1.DisplayLayout.Override.RowAlternateAppearance = appearance6;
            this.ultraGrid1.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.ultraGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGrid1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraGrid1.Location = new System.Drawing.Point(0, 0);
            this.ultraGrid1.Name = "ultraGrid1";
            this.ultraGrid1.Size = new System.Drawing.Size(471, 162);
            this.ultraGrid1.TabIndex = 0;
            // 
            // updateTimer
            // 
            this.updateTimer.Interval = 500;
            this.updateTimer.Tick += new System.EventHandler(this.updateTimerTick);
            // 
            // nLogControlControlDataSetBindingSource
            // 
            this.nLogControlControlDataSetBindingSource.DataMember = "Default";
            this.nLogControlControlDataSetBindingSource.DataSource = this.controlDataSet;
            // 
            // controlDataSet
            // 
            this.controlDataSet.DataSetName = "NLogControlDataSet";
            this.controlDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // NLogView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraGrid1);
            this.Name = "NLogView";
            this.Size = new System.Drawing.Size(471, 162);
            this.Load += new System.EventHandler(this.nLogViewLoad);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nLogControlControlDataSetBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.controlDataSet)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
