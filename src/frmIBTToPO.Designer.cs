namespace PribeNia
{
    partial class frmIBTToPO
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

        private void InitializeComponent()
        {
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmIBTToPO));
            DevExpress.XtraGrid.GridFormatRule gridFormatRule1 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleValue formatConditionRuleValue1 = new DevExpress.XtraEditors.FormatConditionRuleValue();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            this.colSerailNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPartNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.bbtnPartNumber = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.btnCloseCustForm = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.txtPONumber = new DevExpress.XtraEditors.TextEdit();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit6 = new DevExpress.XtraEditors.TextEdit();
            this.bsBranchCreditor = new System.Windows.Forms.BindingSource();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit5 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit4 = new DevExpress.XtraEditors.TextEdit();
            this.bsBranchConnectionTo = new System.Windows.Forms.BindingSource();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit3 = new DevExpress.XtraEditors.TextEdit();
            this.bsBranchConnection = new System.Windows.Forms.BindingSource();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit2 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit1 = new DevExpress.XtraEditors.TextEdit();
            this.bsTransfersIBTHeader = new System.Windows.Forms.BindingSource();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.txtMasterBranch = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.lblCount = new DevExpress.XtraEditors.LabelControl();
            this.lblMessage3 = new DevExpress.XtraEditors.LabelControl();
            this.btnCreatePurchaseOrder = new DevExpress.XtraEditors.SimpleButton();
            this.lblMessage2 = new DevExpress.XtraEditors.LabelControl();
            this.lblMessage = new DevExpress.XtraEditors.LabelControl();
            this.pgbProgress = new DevExpress.XtraEditors.ProgressBarControl();
            this.bsTransfersIBTLines = new System.Windows.Forms.BindingSource();
            this.dgSILines = new DevExpress.XtraGrid.GridControl();
            this.gvSILines = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIBTNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOHAvailable = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOHTransQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colConsOHAvailable = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colConsTransQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUnitCost = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTotal = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMarkUpPerc = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMarkUpTotal = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSerialItem = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTAX = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWarehouse = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAliasItemcode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colColour = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIsAlias = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSize = new DevExpress.XtraGrid.Columns.GridColumn();
            this.leDefaultExpAccount = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.bbtnDelete = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.bgwPrepare = new System.ComponentModel.BackgroundWorker();
            this.pgpProcessing = new DevExpress.XtraWaitForm.ProgressPanel();
            this.bgwProcess = new System.ComponentModel.BackgroundWorker();
            this.chkConsign = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.bbtnPartNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPONumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit6.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsBranchCreditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit5.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsBranchConnectionTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsBranchConnection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsTransfersIBTHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMasterBranch.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pgbProgress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsTransfersIBTLines)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgSILines)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSILines)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.leDefaultExpAccount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bbtnDelete)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkConsign.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // colSerailNumber
            // 
            this.colSerailNumber.FieldName = "SerailNumber";
            this.colSerailNumber.Name = "colSerailNumber";
            // 
            // colPartNumber
            // 
            this.colPartNumber.Caption = "Itemcode";
            this.colPartNumber.ColumnEdit = this.bbtnPartNumber;
            this.colPartNumber.FieldName = "PartNumber";
            this.colPartNumber.Name = "colPartNumber";
            this.colPartNumber.OptionsColumn.AllowSize = false;
            this.colPartNumber.OptionsColumn.FixedWidth = true;
            this.colPartNumber.OptionsColumn.ReadOnly = true;
            this.colPartNumber.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.colPartNumber.Visible = true;
            this.colPartNumber.VisibleIndex = 0;
            this.colPartNumber.Width = 110;
            // 
            // bbtnPartNumber
            // 
            this.bbtnPartNumber.AutoHeight = false;
            this.bbtnPartNumber.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "...", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", null, null, true)});
            this.bbtnPartNumber.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.bbtnPartNumber.Name = "bbtnPartNumber";
            // 
            // panelControl1
            // 
            this.panelControl1.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.Controls.Add(this.btnCloseCustForm);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl1.Location = new System.Drawing.Point(0, 441);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(837, 26);
            this.panelControl1.TabIndex = 5;
            // 
            // btnCloseCustForm
            // 
            this.btnCloseCustForm.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnCloseCustForm.Image = ((System.Drawing.Image)(resources.GetObject("btnCloseCustForm.Image")));
            this.btnCloseCustForm.Location = new System.Drawing.Point(2, 2);
            this.btnCloseCustForm.Name = "btnCloseCustForm";
            this.btnCloseCustForm.Size = new System.Drawing.Size(70, 22);
            this.btnCloseCustForm.TabIndex = 7;
            this.btnCloseCustForm.Text = "Close";
            this.btnCloseCustForm.Click += new System.EventHandler(this.btnCloseCustForm_Click);
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.chkConsign);
            this.panelControl2.Controls.Add(this.txtPONumber);
            this.panelControl2.Controls.Add(this.labelControl8);
            this.panelControl2.Controls.Add(this.textEdit6);
            this.panelControl2.Controls.Add(this.labelControl7);
            this.panelControl2.Controls.Add(this.textEdit5);
            this.panelControl2.Controls.Add(this.labelControl6);
            this.panelControl2.Controls.Add(this.textEdit4);
            this.panelControl2.Controls.Add(this.labelControl5);
            this.panelControl2.Controls.Add(this.textEdit3);
            this.panelControl2.Controls.Add(this.labelControl4);
            this.panelControl2.Controls.Add(this.textEdit2);
            this.panelControl2.Controls.Add(this.labelControl3);
            this.panelControl2.Controls.Add(this.textEdit1);
            this.panelControl2.Controls.Add(this.labelControl2);
            this.panelControl2.Controls.Add(this.txtMasterBranch);
            this.panelControl2.Controls.Add(this.labelControl1);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl2.Location = new System.Drawing.Point(0, 0);
            this.panelControl2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(837, 80);
            this.panelControl2.TabIndex = 6;
            // 
            // txtPONumber
            // 
            this.txtPONumber.Location = new System.Drawing.Point(516, 53);
            this.txtPONumber.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtPONumber.Name = "txtPONumber";
            this.txtPONumber.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtPONumber.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtPONumber.Properties.ReadOnly = true;
            this.txtPONumber.Size = new System.Drawing.Size(78, 20);
            this.txtPONumber.TabIndex = 15;
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(451, 55);
            this.labelControl8.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(58, 13);
            this.labelControl8.TabIndex = 14;
            this.labelControl8.Text = "PO Number:";
            // 
            // textEdit6
            // 
            this.textEdit6.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsBranchCreditor, "CreditorsNumber", true));
            this.textEdit6.Location = new System.Drawing.Point(382, 53);
            this.textEdit6.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textEdit6.Name = "textEdit6";
            this.textEdit6.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.textEdit6.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.textEdit6.Properties.ReadOnly = true;
            this.textEdit6.Size = new System.Drawing.Size(57, 20);
            this.textEdit6.TabIndex = 13;
            // 
            // bsBranchCreditor
            // 
            this.bsBranchCreditor.DataSource = typeof(BranchCreditor);
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(356, 55);
            this.labelControl7.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(12, 13);
            this.labelControl7.TabIndex = 12;
            this.labelControl7.Text = "#:";
            // 
            // textEdit5
            // 
            this.textEdit5.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsBranchCreditor, "CreditorsName", true));
            this.textEdit5.Location = new System.Drawing.Point(145, 53);
            this.textEdit5.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textEdit5.Name = "textEdit5";
            this.textEdit5.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.textEdit5.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.textEdit5.Properties.ReadOnly = true;
            this.textEdit5.Size = new System.Drawing.Size(198, 20);
            this.textEdit5.TabIndex = 11;
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(9, 55);
            this.labelControl6.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(127, 13);
            this.labelControl6.TabIndex = 10;
            this.labelControl6.Text = "Receiving Branch Supplier:";
            // 
            // textEdit4
            // 
            this.textEdit4.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsBranchConnectionTo, "BranchCode", true));
            this.textEdit4.Location = new System.Drawing.Point(382, 30);
            this.textEdit4.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textEdit4.Name = "textEdit4";
            this.textEdit4.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.textEdit4.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.textEdit4.Properties.ReadOnly = true;
            this.textEdit4.Size = new System.Drawing.Size(57, 20);
            this.textEdit4.TabIndex = 9;
            // 
            // bsBranchConnectionTo
            // 
            this.bsBranchConnectionTo.DataSource = typeof(BranchConnection);
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(348, 32);
            this.labelControl5.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(29, 13);
            this.labelControl5.TabIndex = 8;
            this.labelControl5.Text = "Code:";
            // 
            // textEdit3
            // 
            this.textEdit3.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsBranchConnection, "BranchCode", true));
            this.textEdit3.Location = new System.Drawing.Point(382, 7);
            this.textEdit3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textEdit3.Name = "textEdit3";
            this.textEdit3.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.textEdit3.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.textEdit3.Properties.ReadOnly = true;
            this.textEdit3.Size = new System.Drawing.Size(57, 20);
            this.textEdit3.TabIndex = 7;
            // 
            // bsBranchConnection
            // 
            this.bsBranchConnection.DataSource = typeof(BranchConnection);
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(348, 10);
            this.labelControl4.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(29, 13);
            this.labelControl4.TabIndex = 6;
            this.labelControl4.Text = "Code:";
            // 
            // textEdit2
            // 
            this.textEdit2.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsBranchConnectionTo, "BranchName", true));
            this.textEdit2.Location = new System.Drawing.Point(145, 30);
            this.textEdit2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textEdit2.Name = "textEdit2";
            this.textEdit2.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.textEdit2.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.textEdit2.Properties.ReadOnly = true;
            this.textEdit2.Size = new System.Drawing.Size(198, 20);
            this.textEdit2.TabIndex = 5;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(8, 32);
            this.labelControl3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(130, 13);
            this.labelControl3.TabIndex = 4;
            this.labelControl3.Text = "Create Purchase Order on:";
            // 
            // textEdit1
            // 
            this.textEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsTransfersIBTHeader, "IBTNumber", true));
            this.textEdit1.Location = new System.Drawing.Point(516, 7);
            this.textEdit1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textEdit1.Name = "textEdit1";
            this.textEdit1.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.textEdit1.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.textEdit1.Properties.ReadOnly = true;
            this.textEdit1.Size = new System.Drawing.Size(78, 20);
            this.textEdit1.TabIndex = 3;
            // 
            // bsTransfersIBTHeader
            // 
            this.bsTransfersIBTHeader.DataSource = typeof(MelvinixTransfers.TransfersIBTHeader);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(448, 10);
            this.labelControl2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(60, 13);
            this.labelControl2.TabIndex = 2;
            this.labelControl2.Text = "IBT Number:";
            // 
            // txtMasterBranch
            // 
            this.txtMasterBranch.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsBranchConnection, "BranchName", true));
            this.txtMasterBranch.Location = new System.Drawing.Point(145, 7);
            this.txtMasterBranch.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtMasterBranch.Name = "txtMasterBranch";
            this.txtMasterBranch.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtMasterBranch.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtMasterBranch.Properties.ReadOnly = true;
            this.txtMasterBranch.Size = new System.Drawing.Size(198, 20);
            this.txtMasterBranch.TabIndex = 1;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(37, 10);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(99, 13);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Transfer Stock from:";
            // 
            // panelControl3
            // 
            this.panelControl3.Controls.Add(this.lblCount);
            this.panelControl3.Controls.Add(this.lblMessage3);
            this.panelControl3.Controls.Add(this.btnCreatePurchaseOrder);
            this.panelControl3.Controls.Add(this.lblMessage2);
            this.panelControl3.Controls.Add(this.lblMessage);
            this.panelControl3.Controls.Add(this.pgbProgress);
            this.panelControl3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl3.Location = new System.Drawing.Point(0, 370);
            this.panelControl3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new System.Drawing.Size(837, 71);
            this.panelControl3.TabIndex = 7;
            // 
            // lblCount
            // 
            this.lblCount.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblCount.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblCount.Location = new System.Drawing.Point(684, 25);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(137, 13);
            this.lblCount.TabIndex = 42;
            this.lblCount.Text = "...";
            // 
            // lblMessage3
            // 
            this.lblMessage3.Location = new System.Drawing.Point(10, 45);
            this.lblMessage3.Name = "lblMessage3";
            this.lblMessage3.Size = new System.Drawing.Size(12, 13);
            this.lblMessage3.TabIndex = 41;
            this.lblMessage3.Text = "...";
            // 
            // btnCreatePurchaseOrder
            // 
            this.btnCreatePurchaseOrder.Image = ((System.Drawing.Image)(resources.GetObject("btnCreatePurchaseOrder.Image")));
            this.btnCreatePurchaseOrder.Location = new System.Drawing.Point(664, 44);
            this.btnCreatePurchaseOrder.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnCreatePurchaseOrder.Name = "btnCreatePurchaseOrder";
            this.btnCreatePurchaseOrder.Size = new System.Drawing.Size(157, 23);
            this.btnCreatePurchaseOrder.TabIndex = 40;
            this.btnCreatePurchaseOrder.Text = "Create Purchase Order";
            this.btnCreatePurchaseOrder.Click += new System.EventHandler(this.btnCreatePurchaseOrder_Click);
            // 
            // lblMessage2
            // 
            this.lblMessage2.Location = new System.Drawing.Point(360, 25);
            this.lblMessage2.Name = "lblMessage2";
            this.lblMessage2.Size = new System.Drawing.Size(12, 13);
            this.lblMessage2.TabIndex = 39;
            this.lblMessage2.Text = "...";
            // 
            // lblMessage
            // 
            this.lblMessage.Location = new System.Drawing.Point(10, 25);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(12, 13);
            this.lblMessage.TabIndex = 36;
            this.lblMessage.Text = "...";
            // 
            // pgbProgress
            // 
            this.pgbProgress.Location = new System.Drawing.Point(10, 5);
            this.pgbProgress.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pgbProgress.Name = "pgbProgress";
            this.pgbProgress.Size = new System.Drawing.Size(811, 15);
            this.pgbProgress.TabIndex = 0;
            // 
            // bsTransfersIBTLines
            // 
            this.bsTransfersIBTLines.DataSource = typeof(MelvinixTransfers.TransfersIBTLine);
            // 
            // dgSILines
            // 
            this.dgSILines.DataSource = this.bsTransfersIBTLines;
            this.dgSILines.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgSILines.Location = new System.Drawing.Point(0, 80);
            this.dgSILines.MainView = this.gvSILines;
            this.dgSILines.Name = "dgSILines";
            this.dgSILines.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.leDefaultExpAccount,
            this.bbtnDelete,
            this.bbtnPartNumber});
            this.dgSILines.Size = new System.Drawing.Size(837, 290);
            this.dgSILines.TabIndex = 8;
            this.dgSILines.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvSILines});
            // 
            // gvSILines
            // 
            this.gvSILines.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.gvSILines.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Green;
            this.gvSILines.Appearance.FocusedCell.Options.UseBackColor = true;
            this.gvSILines.Appearance.FocusedCell.Options.UseForeColor = true;
            this.gvSILines.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.gvSILines.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Green;
            this.gvSILines.Appearance.FocusedRow.Options.UseBackColor = true;
            this.gvSILines.Appearance.FocusedRow.Options.UseForeColor = true;
            this.gvSILines.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colID,
            this.colIBTNumber,
            this.colPartNumber,
            this.colDescription,
            this.colOHAvailable,
            this.colOHTransQty,
            this.colConsOHAvailable,
            this.colConsTransQty,
            this.colUnitCost,
            this.colTotal,
            this.colMarkUpPerc,
            this.colMarkUpTotal,
            this.colSerailNumber,
            this.colSerialItem,
            this.colTAX,
            this.colWarehouse,
            this.colAliasItemcode,
            this.colColour,
            this.colIsAlias,
            this.colSize});
            gridFormatRule1.ApplyToRow = true;
            gridFormatRule1.Column = this.colSerailNumber;
            gridFormatRule1.ColumnApplyTo = this.colPartNumber;
            gridFormatRule1.Name = "SerialRequired";
            formatConditionRuleValue1.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            formatConditionRuleValue1.Appearance.Options.UseBackColor = true;
            formatConditionRuleValue1.Condition = DevExpress.XtraEditors.FormatCondition.Equal;
            formatConditionRuleValue1.Expression = "[SerailNumber] = \'REQUIRED\'";
            formatConditionRuleValue1.PredefinedName = "Red Fill, Red Text";
            formatConditionRuleValue1.Value1 = "REQUIRED";
            gridFormatRule1.Rule = formatConditionRuleValue1;
            this.gvSILines.FormatRules.Add(gridFormatRule1);
            this.gvSILines.GridControl = this.dgSILines;
            this.gvSILines.Name = "gvSILines";
            this.gvSILines.OptionsView.EnableAppearanceEvenRow = true;
            this.gvSILines.OptionsView.EnableAppearanceOddRow = true;
            this.gvSILines.OptionsView.ShowFooter = true;
            this.gvSILines.OptionsView.ShowGroupPanel = false;
            // 
            // colID
            // 
            this.colID.FieldName = "ID";
            this.colID.Name = "colID";
            // 
            // colIBTNumber
            // 
            this.colIBTNumber.FieldName = "IBTNumber";
            this.colIBTNumber.Name = "colIBTNumber";
            // 
            // colDescription
            // 
            this.colDescription.FieldName = "Description";
            this.colDescription.Name = "colDescription";
            this.colDescription.OptionsColumn.AllowEdit = false;
            this.colDescription.OptionsColumn.AllowMove = false;
            this.colDescription.OptionsColumn.AllowSize = false;
            this.colDescription.OptionsColumn.ReadOnly = true;
            this.colDescription.Visible = true;
            this.colDescription.VisibleIndex = 3;
            this.colDescription.Width = 210;
            // 
            // colOHAvailable
            // 
            this.colOHAvailable.Caption = "OHAv";
            this.colOHAvailable.FieldName = "OHAvailable";
            this.colOHAvailable.Name = "colOHAvailable";
            this.colOHAvailable.OptionsColumn.AllowEdit = false;
            this.colOHAvailable.OptionsColumn.AllowMove = false;
            this.colOHAvailable.OptionsColumn.AllowSize = false;
            this.colOHAvailable.OptionsColumn.FixedWidth = true;
            this.colOHAvailable.OptionsColumn.ReadOnly = true;
            this.colOHAvailable.Visible = true;
            this.colOHAvailable.VisibleIndex = 4;
            this.colOHAvailable.Width = 45;
            // 
            // colOHTransQty
            // 
            this.colOHTransQty.Caption = "OHTr";
            this.colOHTransQty.FieldName = "OHTransQty";
            this.colOHTransQty.Name = "colOHTransQty";
            this.colOHTransQty.OptionsColumn.AllowMove = false;
            this.colOHTransQty.OptionsColumn.AllowSize = false;
            this.colOHTransQty.OptionsColumn.FixedWidth = true;
            this.colOHTransQty.Visible = true;
            this.colOHTransQty.VisibleIndex = 5;
            this.colOHTransQty.Width = 45;
            // 
            // colConsOHAvailable
            // 
            this.colConsOHAvailable.Caption = "COHAv";
            this.colConsOHAvailable.FieldName = "ConsOHAvailable";
            this.colConsOHAvailable.Name = "colConsOHAvailable";
            this.colConsOHAvailable.OptionsColumn.AllowEdit = false;
            this.colConsOHAvailable.OptionsColumn.AllowFocus = false;
            this.colConsOHAvailable.OptionsColumn.AllowMove = false;
            this.colConsOHAvailable.OptionsColumn.AllowSize = false;
            this.colConsOHAvailable.OptionsColumn.FixedWidth = true;
            this.colConsOHAvailable.OptionsColumn.ReadOnly = true;
            this.colConsOHAvailable.Visible = true;
            this.colConsOHAvailable.VisibleIndex = 6;
            this.colConsOHAvailable.Width = 45;
            // 
            // colConsTransQty
            // 
            this.colConsTransQty.Caption = "COHTr";
            this.colConsTransQty.FieldName = "ConsTransQty";
            this.colConsTransQty.Name = "colConsTransQty";
            this.colConsTransQty.OptionsColumn.AllowMove = false;
            this.colConsTransQty.OptionsColumn.AllowSize = false;
            this.colConsTransQty.OptionsColumn.FixedWidth = true;
            this.colConsTransQty.Visible = true;
            this.colConsTransQty.VisibleIndex = 7;
            this.colConsTransQty.Width = 45;
            // 
            // colUnitCost
            // 
            this.colUnitCost.Caption = "Unit Cost";
            this.colUnitCost.DisplayFormat.FormatString = "{0:N2}";
            this.colUnitCost.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colUnitCost.FieldName = "UnitCost";
            this.colUnitCost.Name = "colUnitCost";
            this.colUnitCost.OptionsColumn.AllowMove = false;
            this.colUnitCost.OptionsColumn.AllowSize = false;
            this.colUnitCost.OptionsColumn.FixedWidth = true;
            this.colUnitCost.Visible = true;
            this.colUnitCost.VisibleIndex = 8;
            // 
            // colTotal
            // 
            this.colTotal.Caption = "Total";
            this.colTotal.DisplayFormat.FormatString = "{0:N2}";
            this.colTotal.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colTotal.FieldName = "Total";
            this.colTotal.Name = "colTotal";
            this.colTotal.OptionsColumn.AllowEdit = false;
            this.colTotal.OptionsColumn.AllowSize = false;
            this.colTotal.OptionsColumn.FixedWidth = true;
            this.colTotal.OptionsColumn.ReadOnly = true;
            this.colTotal.Visible = true;
            this.colTotal.VisibleIndex = 9;
            this.colTotal.Width = 80;
            // 
            // colMarkUpPerc
            // 
            this.colMarkUpPerc.Caption = "MU%";
            this.colMarkUpPerc.DisplayFormat.FormatString = "{0:N2}";
            this.colMarkUpPerc.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colMarkUpPerc.FieldName = "MarkUpPerc";
            this.colMarkUpPerc.Name = "colMarkUpPerc";
            this.colMarkUpPerc.OptionsColumn.AllowMove = false;
            this.colMarkUpPerc.OptionsColumn.AllowSize = false;
            this.colMarkUpPerc.OptionsColumn.FixedWidth = true;
            this.colMarkUpPerc.Visible = true;
            this.colMarkUpPerc.VisibleIndex = 10;
            this.colMarkUpPerc.Width = 55;
            // 
            // colMarkUpTotal
            // 
            this.colMarkUpTotal.Caption = "MU Total";
            this.colMarkUpTotal.DisplayFormat.FormatString = "{0:N2}";
            this.colMarkUpTotal.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colMarkUpTotal.FieldName = "MarkUpTotal";
            this.colMarkUpTotal.Name = "colMarkUpTotal";
            this.colMarkUpTotal.OptionsColumn.AllowEdit = false;
            this.colMarkUpTotal.OptionsColumn.AllowMove = false;
            this.colMarkUpTotal.OptionsColumn.AllowSize = false;
            this.colMarkUpTotal.OptionsColumn.FixedWidth = true;
            this.colMarkUpTotal.OptionsColumn.ReadOnly = true;
            this.colMarkUpTotal.Visible = true;
            this.colMarkUpTotal.VisibleIndex = 11;
            this.colMarkUpTotal.Width = 80;
            // 
            // colSerialItem
            // 
            this.colSerialItem.FieldName = "SerialItem";
            this.colSerialItem.Name = "colSerialItem";
            // 
            // colTAX
            // 
            this.colTAX.DisplayFormat.FormatString = "{0:N2}";
            this.colTAX.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colTAX.FieldName = "TAX";
            this.colTAX.Name = "colTAX";
            this.colTAX.OptionsColumn.AllowEdit = false;
            this.colTAX.OptionsColumn.AllowMove = false;
            this.colTAX.OptionsColumn.AllowSize = false;
            this.colTAX.OptionsColumn.FixedWidth = true;
            this.colTAX.OptionsColumn.ReadOnly = true;
            this.colTAX.Width = 20;
            // 
            // colWarehouse
            // 
            this.colWarehouse.FieldName = "Warehouse";
            this.colWarehouse.Name = "colWarehouse";
            // 
            // colAliasItemcode
            // 
            this.colAliasItemcode.FieldName = "AliasItemcode";
            this.colAliasItemcode.Name = "colAliasItemcode";
            // 
            // colColour
            // 
            this.colColour.FieldName = "Colour";
            this.colColour.Name = "colColour";
            this.colColour.OptionsColumn.AllowEdit = false;
            this.colColour.OptionsColumn.AllowSize = false;
            this.colColour.OptionsColumn.FixedWidth = true;
            this.colColour.OptionsColumn.ReadOnly = true;
            this.colColour.Visible = true;
            this.colColour.VisibleIndex = 1;
            this.colColour.Width = 59;
            // 
            // colIsAlias
            // 
            this.colIsAlias.FieldName = "IsAlias";
            this.colIsAlias.Name = "colIsAlias";
            // 
            // colSize
            // 
            this.colSize.FieldName = "Size";
            this.colSize.Name = "colSize";
            this.colSize.OptionsColumn.AllowEdit = false;
            this.colSize.OptionsColumn.AllowFocus = false;
            this.colSize.OptionsColumn.AllowSize = false;
            this.colSize.OptionsColumn.FixedWidth = true;
            this.colSize.OptionsColumn.ReadOnly = true;
            this.colSize.Visible = true;
            this.colSize.VisibleIndex = 2;
            this.colSize.Width = 46;
            // 
            // leDefaultExpAccount
            // 
            this.leDefaultExpAccount.AutoHeight = false;
            this.leDefaultExpAccount.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.leDefaultExpAccount.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("GLAccountName", 150, "Account")});
            this.leDefaultExpAccount.DisplayMember = "GLAccountName";
            this.leDefaultExpAccount.Name = "leDefaultExpAccount";
            this.leDefaultExpAccount.ValueMember = "GLAccountNo";
            // 
            // bbtnDelete
            // 
            this.bbtnDelete.AutoHeight = false;
            this.bbtnDelete.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, ((System.Drawing.Image)(resources.GetObject("bbtnDelete.Buttons"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, "", null, null, true)});
            this.bbtnDelete.Name = "bbtnDelete";
            // 
            // bgwPrepare
            // 
            this.bgwPrepare.WorkerReportsProgress = true;
            this.bgwPrepare.WorkerSupportsCancellation = true;
            this.bgwPrepare.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwPrepare_DoWork);
            this.bgwPrepare.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwPrepare_RunWorkerCompleted);
            // 
            // pgpProcessing
            // 
            this.pgpProcessing.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pgpProcessing.Appearance.Options.UseBackColor = true;
            this.pgpProcessing.AppearanceCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.pgpProcessing.AppearanceCaption.Options.UseFont = true;
            this.pgpProcessing.AppearanceDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.pgpProcessing.AppearanceDescription.Options.UseFont = true;
            this.pgpProcessing.Description = "Checking Inter Branch Status ...";
            this.pgpProcessing.Dock = System.Windows.Forms.DockStyle.Top;
            this.pgpProcessing.Location = new System.Drawing.Point(0, 80);
            this.pgpProcessing.Name = "pgpProcessing";
            this.pgpProcessing.Size = new System.Drawing.Size(837, 79);
            this.pgpProcessing.TabIndex = 41;
            this.pgpProcessing.Text = "progressPanel2";
            this.pgpProcessing.Visible = false;
            // 
            // bgwProcess
            // 
            this.bgwProcess.WorkerReportsProgress = true;
            this.bgwProcess.WorkerSupportsCancellation = true;
            this.bgwProcess.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwProcess_DoWork);
            this.bgwProcess.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwProcess_RunWorkerCompleted);
            // 
            // chkConsign
            // 
            this.chkConsign.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsBranchCreditor, "IsConsignment", true));
            this.chkConsign.Location = new System.Drawing.Point(516, 30);
            this.chkConsign.Name = "chkConsign";
            this.chkConsign.Properties.Caption = "Is Consignment";
            this.chkConsign.Properties.ReadOnly = true;
            this.chkConsign.Size = new System.Drawing.Size(101, 19);
            this.chkConsign.TabIndex = 52;
            // 
            // frmIBTToPO
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(837, 467);
            this.Controls.Add(this.pgpProcessing);
            this.Controls.Add(this.dgSILines);
            this.Controls.Add(this.panelControl3);
            this.Controls.Add(this.panelControl2);
            this.Controls.Add(this.panelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "frmIBTToPO";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "IBT To PO";
            this.Load += new System.EventHandler(this.frmIBTToPO_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bbtnPartNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPONumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit6.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsBranchCreditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit5.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsBranchConnectionTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsBranchConnection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsTransfersIBTHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMasterBranch.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            this.panelControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pgbProgress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsTransfersIBTLines)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgSILines)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSILines)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.leDefaultExpAccount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bbtnDelete)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkConsign.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraEditors.PanelControl panelControl1;
        public DevExpress.XtraEditors.SimpleButton btnCloseCustForm;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.TextEdit textEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit txtMasterBranch;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private System.Windows.Forms.BindingSource bsTransfersIBTHeader;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        public DevExpress.XtraEditors.LabelControl lblCount;
        private DevExpress.XtraEditors.LabelControl lblMessage3;
        private DevExpress.XtraEditors.SimpleButton btnCreatePurchaseOrder;
        private DevExpress.XtraEditors.LabelControl lblMessage2;
        private DevExpress.XtraEditors.LabelControl lblMessage;
        private DevExpress.XtraEditors.ProgressBarControl pgbProgress;
        private System.Windows.Forms.BindingSource bsTransfersIBTLines;
        private DevExpress.XtraGrid.GridControl dgSILines;
        private DevExpress.XtraGrid.Views.Grid.GridView gvSILines;
        private DevExpress.XtraGrid.Columns.GridColumn colID;
        private DevExpress.XtraGrid.Columns.GridColumn colIBTNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colPartNumber;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit bbtnPartNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription;
        private DevExpress.XtraGrid.Columns.GridColumn colOHAvailable;
        private DevExpress.XtraGrid.Columns.GridColumn colOHTransQty;
        private DevExpress.XtraGrid.Columns.GridColumn colConsOHAvailable;
        private DevExpress.XtraGrid.Columns.GridColumn colConsTransQty;
        private DevExpress.XtraGrid.Columns.GridColumn colUnitCost;
        private DevExpress.XtraGrid.Columns.GridColumn colTotal;
        private DevExpress.XtraGrid.Columns.GridColumn colMarkUpPerc;
        private DevExpress.XtraGrid.Columns.GridColumn colMarkUpTotal;
        private DevExpress.XtraGrid.Columns.GridColumn colSerailNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colSerialItem;
        private DevExpress.XtraGrid.Columns.GridColumn colTAX;
        private DevExpress.XtraGrid.Columns.GridColumn colWarehouse;
        private DevExpress.XtraGrid.Columns.GridColumn colAliasItemcode;
        private DevExpress.XtraGrid.Columns.GridColumn colColour;
        private DevExpress.XtraGrid.Columns.GridColumn colIsAlias;
        private DevExpress.XtraGrid.Columns.GridColumn colSize;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit leDefaultExpAccount;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit bbtnDelete;
        private DevExpress.XtraEditors.TextEdit textEdit2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private System.Windows.Forms.BindingSource bsBranchConnection;
        private DevExpress.XtraEditors.TextEdit textEdit4;
        private System.Windows.Forms.BindingSource bsBranchConnectionTo;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.TextEdit textEdit3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.TextEdit textEdit6;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.TextEdit textEdit5;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private System.Windows.Forms.BindingSource bsBranchCreditor;
        private System.ComponentModel.BackgroundWorker bgwPrepare;
        private DevExpress.XtraWaitForm.ProgressPanel pgpProcessing;
        private System.ComponentModel.BackgroundWorker bgwProcess;
        private DevExpress.XtraEditors.TextEdit txtPONumber;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.CheckEdit chkConsign;
    }
}
