namespace PribeNia
{
    partial class frmSyncStockToMaster
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSyncStockToMaster));
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.btnCloseCustForm = new DevExpress.XtraEditors.SimpleButton();
            this.bsGRVHeader = new System.Windows.Forms.BindingSource(this.components);
            this.bsGRVLine = new System.Windows.Forms.BindingSource(this.components);
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.textEdit1 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.txtMasterBranch = new DevExpress.XtraEditors.TextEdit();
            this.bsBranchConnection = new System.Windows.Forms.BindingSource(this.components);
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.lblCount = new DevExpress.XtraEditors.LabelControl();
            this.lblMessage3 = new DevExpress.XtraEditors.LabelControl();
            this.btnSyncToMaster = new DevExpress.XtraEditors.SimpleButton();
            this.lblMessage2 = new DevExpress.XtraEditors.LabelControl();
            this.lblMessage = new DevExpress.XtraEditors.LabelControl();
            this.pgbProgress = new DevExpress.XtraEditors.ProgressBarControl();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colGLineID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGRVNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPartNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBackOrder = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTotal = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWarehouse = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInventoryType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colShortSupply = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNotONotR = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBOQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBONumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDiscount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDiscountedTotal = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLastReceivedCost = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCurrentMarkup = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCurrentSelling = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSuggestedRetail = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIsFromPO = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCurrentOnHand = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTAX = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIsAlias = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colColour = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSize = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAliasItemcode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGRVHeader = new DevExpress.XtraGrid.Columns.GridColumn();
            this.bgwPrepare = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsGRVHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsGRVLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMasterBranch.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsBranchConnection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pgbProgress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.Controls.Add(this.btnCloseCustForm);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl1.Location = new System.Drawing.Point(0, 455);
            this.panelControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(970, 32);
            this.panelControl1.TabIndex = 4;
            // 
            // btnCloseCustForm
            // 
            this.btnCloseCustForm.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnCloseCustForm.Image = ((System.Drawing.Image)(resources.GetObject("btnCloseCustForm.Image")));
            this.btnCloseCustForm.Location = new System.Drawing.Point(2, 2);
            this.btnCloseCustForm.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnCloseCustForm.Name = "btnCloseCustForm";
            this.btnCloseCustForm.Size = new System.Drawing.Size(82, 28);
            this.btnCloseCustForm.TabIndex = 7;
            this.btnCloseCustForm.Text = "Close";
            this.btnCloseCustForm.Click += new System.EventHandler(this.btnCloseCustForm_Click);
            // 
            // bsGRVHeader
            // 
            this.bsGRVHeader.DataSource = typeof(MelvinixDataLib.GRVHeader);
            // 
            // bsGRVLine
            // 
            this.bsGRVLine.DataSource = typeof(MelvinixDataLib.GRVLine);
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.textEdit1);
            this.panelControl2.Controls.Add(this.labelControl2);
            this.panelControl2.Controls.Add(this.txtMasterBranch);
            this.panelControl2.Controls.Add(this.labelControl1);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl2.Location = new System.Drawing.Point(0, 0);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(970, 41);
            this.panelControl2.TabIndex = 5;
            // 
            // textEdit1
            // 
            this.textEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsGRVHeader, "GRVNumber", true));
            this.textEdit1.Location = new System.Drawing.Point(542, 9);
            this.textEdit1.Name = "textEdit1";
            this.textEdit1.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.textEdit1.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.textEdit1.Properties.ReadOnly = true;
            this.textEdit1.Size = new System.Drawing.Size(144, 22);
            this.textEdit1.TabIndex = 3;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(458, 12);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(78, 16);
            this.labelControl2.TabIndex = 2;
            this.labelControl2.Text = "GRV Number:";
            // 
            // txtMasterBranch
            // 
            this.txtMasterBranch.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsBranchConnection, "BranchName", true));
            this.txtMasterBranch.Location = new System.Drawing.Point(142, 9);
            this.txtMasterBranch.Name = "txtMasterBranch";
            this.txtMasterBranch.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtMasterBranch.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtMasterBranch.Properties.ReadOnly = true;
            this.txtMasterBranch.Size = new System.Drawing.Size(303, 22);
            this.txtMasterBranch.TabIndex = 1;
            // 
            // bsBranchConnection
            // 
            this.bsBranchConnection.DataSource = typeof(BranchConnection);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(9, 12);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(127, 16);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Inventory will Sync to:";
            // 
            // panelControl3
            // 
            this.panelControl3.Controls.Add(this.lblCount);
            this.panelControl3.Controls.Add(this.lblMessage3);
            this.panelControl3.Controls.Add(this.btnSyncToMaster);
            this.panelControl3.Controls.Add(this.lblMessage2);
            this.panelControl3.Controls.Add(this.lblMessage);
            this.panelControl3.Controls.Add(this.pgbProgress);
            this.panelControl3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl3.Location = new System.Drawing.Point(0, 368);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new System.Drawing.Size(970, 87);
            this.panelControl3.TabIndex = 6;
            // 
            // lblCount
            // 
            this.lblCount.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblCount.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblCount.Location = new System.Drawing.Point(798, 31);
            this.lblCount.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(160, 16);
            this.lblCount.TabIndex = 42;
            this.lblCount.Text = "...";
            // 
            // lblMessage3
            // 
            this.lblMessage3.Location = new System.Drawing.Point(12, 55);
            this.lblMessage3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblMessage3.Name = "lblMessage3";
            this.lblMessage3.Size = new System.Drawing.Size(12, 16);
            this.lblMessage3.TabIndex = 41;
            this.lblMessage3.Text = "...";
            // 
            // btnSyncToMaster
            // 
            this.btnSyncToMaster.Image = ((System.Drawing.Image)(resources.GetObject("btnSyncToMaster.Image")));
            this.btnSyncToMaster.Location = new System.Drawing.Point(775, 54);
            this.btnSyncToMaster.Name = "btnSyncToMaster";
            this.btnSyncToMaster.Size = new System.Drawing.Size(183, 28);
            this.btnSyncToMaster.TabIndex = 40;
            this.btnSyncToMaster.Text = "Sync to Master";
            this.btnSyncToMaster.Click += new System.EventHandler(this.btnSyncToMaster_Click);
            // 
            // lblMessage2
            // 
            this.lblMessage2.Location = new System.Drawing.Point(420, 31);
            this.lblMessage2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblMessage2.Name = "lblMessage2";
            this.lblMessage2.Size = new System.Drawing.Size(12, 16);
            this.lblMessage2.TabIndex = 39;
            this.lblMessage2.Text = "...";
            // 
            // lblMessage
            // 
            this.lblMessage.Location = new System.Drawing.Point(12, 31);
            this.lblMessage.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(12, 16);
            this.lblMessage.TabIndex = 36;
            this.lblMessage.Text = "...";
            // 
            // pgbProgress
            // 
            this.pgbProgress.Location = new System.Drawing.Point(12, 6);
            this.pgbProgress.Name = "pgbProgress";
            this.pgbProgress.Size = new System.Drawing.Size(946, 18);
            this.pgbProgress.TabIndex = 0;
            // 
            // gridControl1
            // 
            this.gridControl1.DataSource = this.bsGRVLine;
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.Location = new System.Drawing.Point(0, 41);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(970, 327);
            this.gridControl1.TabIndex = 7;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colGLineID,
            this.colGRVNumber,
            this.colPartNumber,
            this.colDescription,
            this.colBackOrder,
            this.colQty,
            this.colPrice,
            this.colTotal,
            this.colWarehouse,
            this.colInventoryType,
            this.colShortSupply,
            this.colNotONotR,
            this.colBOQty,
            this.colBONumber,
            this.colDiscount,
            this.colDiscountedTotal,
            this.colLastReceivedCost,
            this.colCurrentMarkup,
            this.colCurrentSelling,
            this.colSuggestedRetail,
            this.colIsFromPO,
            this.colCurrentOnHand,
            this.colTAX,
            this.colIsAlias,
            this.colColour,
            this.colSize,
            this.colAliasItemcode,
            this.colGRVHeader});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // colGLineID
            // 
            this.colGLineID.FieldName = "GLineID";
            this.colGLineID.Name = "colGLineID";
            // 
            // colGRVNumber
            // 
            this.colGRVNumber.FieldName = "GRVNumber";
            this.colGRVNumber.Name = "colGRVNumber";
            this.colGRVNumber.Visible = true;
            this.colGRVNumber.VisibleIndex = 0;
            // 
            // colPartNumber
            // 
            this.colPartNumber.FieldName = "PartNumber";
            this.colPartNumber.Name = "colPartNumber";
            this.colPartNumber.Visible = true;
            this.colPartNumber.VisibleIndex = 1;
            // 
            // colDescription
            // 
            this.colDescription.FieldName = "Description";
            this.colDescription.Name = "colDescription";
            this.colDescription.Visible = true;
            this.colDescription.VisibleIndex = 2;
            // 
            // colBackOrder
            // 
            this.colBackOrder.FieldName = "BackOrder";
            this.colBackOrder.Name = "colBackOrder";
            // 
            // colQty
            // 
            this.colQty.FieldName = "Qty";
            this.colQty.Name = "colQty";
            // 
            // colPrice
            // 
            this.colPrice.FieldName = "Price";
            this.colPrice.Name = "colPrice";
            // 
            // colTotal
            // 
            this.colTotal.FieldName = "Total";
            this.colTotal.Name = "colTotal";
            // 
            // colWarehouse
            // 
            this.colWarehouse.FieldName = "Warehouse";
            this.colWarehouse.Name = "colWarehouse";
            // 
            // colInventoryType
            // 
            this.colInventoryType.FieldName = "InventoryType";
            this.colInventoryType.Name = "colInventoryType";
            // 
            // colShortSupply
            // 
            this.colShortSupply.FieldName = "ShortSupply";
            this.colShortSupply.Name = "colShortSupply";
            // 
            // colNotONotR
            // 
            this.colNotONotR.FieldName = "NotONotR";
            this.colNotONotR.Name = "colNotONotR";
            // 
            // colBOQty
            // 
            this.colBOQty.FieldName = "BOQty";
            this.colBOQty.Name = "colBOQty";
            // 
            // colBONumber
            // 
            this.colBONumber.FieldName = "BONumber";
            this.colBONumber.Name = "colBONumber";
            // 
            // colDiscount
            // 
            this.colDiscount.FieldName = "Discount";
            this.colDiscount.Name = "colDiscount";
            // 
            // colDiscountedTotal
            // 
            this.colDiscountedTotal.FieldName = "DiscountedTotal";
            this.colDiscountedTotal.Name = "colDiscountedTotal";
            // 
            // colLastReceivedCost
            // 
            this.colLastReceivedCost.FieldName = "LastReceivedCost";
            this.colLastReceivedCost.Name = "colLastReceivedCost";
            // 
            // colCurrentMarkup
            // 
            this.colCurrentMarkup.FieldName = "CurrentMarkup";
            this.colCurrentMarkup.Name = "colCurrentMarkup";
            // 
            // colCurrentSelling
            // 
            this.colCurrentSelling.FieldName = "CurrentSelling";
            this.colCurrentSelling.Name = "colCurrentSelling";
            // 
            // colSuggestedRetail
            // 
            this.colSuggestedRetail.FieldName = "SuggestedRetail";
            this.colSuggestedRetail.Name = "colSuggestedRetail";
            // 
            // colIsFromPO
            // 
            this.colIsFromPO.FieldName = "IsFromPO";
            this.colIsFromPO.Name = "colIsFromPO";
            // 
            // colCurrentOnHand
            // 
            this.colCurrentOnHand.FieldName = "CurrentOnHand";
            this.colCurrentOnHand.Name = "colCurrentOnHand";
            // 
            // colTAX
            // 
            this.colTAX.FieldName = "TAX";
            this.colTAX.Name = "colTAX";
            // 
            // colIsAlias
            // 
            this.colIsAlias.FieldName = "IsAlias";
            this.colIsAlias.Name = "colIsAlias";
            this.colIsAlias.Visible = true;
            this.colIsAlias.VisibleIndex = 3;
            // 
            // colColour
            // 
            this.colColour.FieldName = "Colour";
            this.colColour.Name = "colColour";
            this.colColour.Visible = true;
            this.colColour.VisibleIndex = 4;
            // 
            // colSize
            // 
            this.colSize.FieldName = "Size";
            this.colSize.Name = "colSize";
            this.colSize.Visible = true;
            this.colSize.VisibleIndex = 5;
            // 
            // colAliasItemcode
            // 
            this.colAliasItemcode.FieldName = "AliasItemcode";
            this.colAliasItemcode.Name = "colAliasItemcode";
            this.colAliasItemcode.Visible = true;
            this.colAliasItemcode.VisibleIndex = 6;
            // 
            // colGRVHeader
            // 
            this.colGRVHeader.FieldName = "GRVHeader";
            this.colGRVHeader.Name = "colGRVHeader";
            // 
            // bgwPrepare
            // 
            this.bgwPrepare.WorkerReportsProgress = true;
            this.bgwPrepare.WorkerSupportsCancellation = true;
            this.bgwPrepare.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwPrepare_DoWork);
            this.bgwPrepare.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwPrepare_RunWorkerCompleted);
            // 
            // frmSyncStockToMaster
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(970, 487);
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.panelControl3);
            this.Controls.Add(this.panelControl2);
            this.Controls.Add(this.panelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "frmSyncStockToMaster";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Sync Stock To Master";
            this.Load += new System.EventHandler(this.frmSyncStockToMaster_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bsGRVHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsGRVLine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMasterBranch.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsBranchConnection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            this.panelControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pgbProgress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelControl1;
        public DevExpress.XtraEditors.SimpleButton btnCloseCustForm;
        private System.Windows.Forms.BindingSource bsGRVHeader;
        private System.Windows.Forms.BindingSource bsGRVLine;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit txtMasterBranch;
        private System.Windows.Forms.BindingSource bsBranchConnection;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn colGLineID;
        private DevExpress.XtraGrid.Columns.GridColumn colGRVNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colPartNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription;
        private DevExpress.XtraGrid.Columns.GridColumn colBackOrder;
        private DevExpress.XtraGrid.Columns.GridColumn colQty;
        private DevExpress.XtraGrid.Columns.GridColumn colPrice;
        private DevExpress.XtraGrid.Columns.GridColumn colTotal;
        private DevExpress.XtraGrid.Columns.GridColumn colWarehouse;
        private DevExpress.XtraGrid.Columns.GridColumn colInventoryType;
        private DevExpress.XtraGrid.Columns.GridColumn colShortSupply;
        private DevExpress.XtraGrid.Columns.GridColumn colNotONotR;
        private DevExpress.XtraGrid.Columns.GridColumn colBOQty;
        private DevExpress.XtraGrid.Columns.GridColumn colBONumber;
        private DevExpress.XtraGrid.Columns.GridColumn colDiscount;
        private DevExpress.XtraGrid.Columns.GridColumn colDiscountedTotal;
        private DevExpress.XtraGrid.Columns.GridColumn colLastReceivedCost;
        private DevExpress.XtraGrid.Columns.GridColumn colCurrentMarkup;
        private DevExpress.XtraGrid.Columns.GridColumn colCurrentSelling;
        private DevExpress.XtraGrid.Columns.GridColumn colSuggestedRetail;
        private DevExpress.XtraGrid.Columns.GridColumn colIsFromPO;
        private DevExpress.XtraGrid.Columns.GridColumn colCurrentOnHand;
        private DevExpress.XtraGrid.Columns.GridColumn colTAX;
        private DevExpress.XtraGrid.Columns.GridColumn colIsAlias;
        private DevExpress.XtraGrid.Columns.GridColumn colColour;
        private DevExpress.XtraGrid.Columns.GridColumn colSize;
        private DevExpress.XtraGrid.Columns.GridColumn colAliasItemcode;
        private DevExpress.XtraGrid.Columns.GridColumn colGRVHeader;
        private DevExpress.XtraEditors.TextEdit textEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl lblMessage2;
        private DevExpress.XtraEditors.LabelControl lblMessage;
        private DevExpress.XtraEditors.ProgressBarControl pgbProgress;
        private DevExpress.XtraEditors.SimpleButton btnSyncToMaster;
        private System.ComponentModel.BackgroundWorker bgwPrepare;
        private DevExpress.XtraEditors.LabelControl lblMessage3;
        public DevExpress.XtraEditors.LabelControl lblCount;
    }
}
