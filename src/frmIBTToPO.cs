/*
 * Turns an inter-branch transfer into a purchase order on the receiving branch's database. On load
 * the form reads the transfer header and lines and works out the sending and receiving branches
 * from the sync server. It then finds the creditor row that links the sending branch as a supplier
 * of the receiving one, and checks in the background whether an order already exists for this
 * transfer. When the user confirms, the item of each transfer line found in local inventory is
 * copied to the receiving branch, with its warehouse, alias, colour and size rows where they are
 * missing, and the order is then created there. Form fields carry state between the UI thread and
 * both background workers: PODone and PONumber for results, BranchConnectionString and
 * SupplierInfo for the target, and two counters for progress.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using PribeNia;
using MelvinixDataLib;
using PribeNia.Classes;
using MelvinixTransfers;


namespace PribeNia
{
    public partial class frmIBTToPO : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Only builds the controls; all data loading waits for the Load event, so IBTNumber has to
        /// be assigned between construction and showing the form.
        /// </summary>
        public frmIBTToPO()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Local inventory context. The create button's handler reads source Inventory rows through
        /// it, and Process later walks those rows' warehouse, alias, colour and size collections on
        /// the worker thread.
        /// </summary>
        MelvinixDataContext FDB = new MelvinixDataContext();
        /// <summary>
        /// Transfer header found in Load by IBTNumber; its line collection feeds both the grid and
        /// the per-line inventory lookup in the create button's handler.
        /// </summary>
        MelvinixTransfers.TransfersIBTHeader IBTH = new MelvinixTransfers.TransfersIBTHeader();
        /// <summary>
        /// Inter-branch context, replaced in Load by one opened on the sync server connection
        /// string.
        /// </summary>
        InterBranchDataContext IDB = new InterBranchDataContext();
        /// <summary>
        /// Branch connection rows for this branch (from) and for the receiving branch (to); both
        /// only feed the header bindings, except that BCTo also supplies the creditor list.
        /// </summary>
        BranchConnection BCFrom = new BranchConnection();
        BranchConnection BCTo = new BranchConnection();
        /// <summary>
        /// Transfers context that Load reads the header from; Load replaces it with a fresh
        /// instance each time it runs.
        /// </summary>
        TransfersDataContext TDB = new TransfersDataContext();
        /// <summary>
        /// Copy of the header's lines taken in Load; this list, not the grid's binding, is what
        /// CreatePO receives.
        /// </summary>
        List<TransfersIBTLine> IBTLines = new List<TransfersIBTLine>();
        /// <summary>
        /// Filled by the create button with one local Inventory row per IBT line that has a match,
        /// then walked by Process; its count sets the progress bar maximum.
        /// </summary>
        List<Inventory> InventoryMaster = new List<Inventory>();
        /// <summary>
        /// Creditor row of the receiving branch whose LinkedBranchCode equals this branch's code.
        /// Prepare and Process both read its CreditorsNumber, so Load must get past that lookup
        /// before either worker can run.
        /// </summary>
        BranchCreditor SupplierInfo = new BranchCreditor();
        /// <summary>
        /// TotRecords and ItemsDone are written on the worker thread and read by delegates queued
        /// to the UI thread for the progress bar and the count label.
        /// </summary>
        int TotRecords = 0;
        int ItemsDone = 0;

        /// <summary>
        /// Connection string of the receiving branch database. It stays empty if Load returns
        /// early; every Sync call and both purchase order calls use it.
        /// </summary>
        private String BranchConnectionString = "";
        /// <summary>
        /// Transfer number to load; public so the opener can set it before the form is shown,
        /// because Load queries the header by it.
        /// </summary>
        public string IBTNumber = string.Empty;
        /// <summary>
        /// This branch's own code, from the parameters; compared after trimming with branch
        /// connection codes and creditor link codes.
        /// </summary>
        string BCode = string.Empty;
        /// <summary>
        /// Receiving branch code, found from the transfer's customer; a null or empty value stops
        /// the load.
        /// </summary>
        string ToBCode = string.Empty;
        string ToSupplierNumber = string.Empty;
        /// <summary>
        /// Sync server connection string; Load uses it to open the inter-branch context and to show
        /// the server's IP.
        /// </summary>
        string ServerConnString = string.Empty;
        string MyIP = string.Empty;

        /// <summary>
        /// Results of the existing-order check and of order creation; public, so code holding the
        /// form can read them.
        /// </summary>
        public string PONumber = string.Empty;
        public bool PODone = false;

        /// <summary>
        /// Each failed lookup shows a message, disables the create button and returns. The button
        /// is enabled again only by bgwPrepare's completion, and that worker is started as the last
        /// step, after every lookup has passed.
        /// </summary>
        private void frmIBTToPO_Load(object sender, EventArgs e)
        {
            try
            {

                // The sync server string is read first because both the IP shown next and the
                // inter-branch context opened below depend on it.
                ServerConnString = clsBranches.GetSyncServerConnString();
                MyIP = melvinix.Classes.NETDNS.GetLocalIP();

                // Only the IP taken from the connection string is shown, so the user sees which
                // sync server is used before any query runs against it.
                DevExpress.XtraEditors.XtraMessageBox.Show("Sync Server Selected - " + melvinix.Classes.NETDNS.GetIPFromConnectionString(ServerConnString), "Inter Branch", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                TDB = new TransfersDataContext();
                IBTH = new TransfersIBTHeader();
                // The IBT header must already exist for IBTNumber, which the caller sets before
                // showing the form. If no header matches, the next statements throw and fall
                // through to the outer catch, which disables the create button.
                IBTH = TDB.TransfersIBTHeaders.Where(x => x.IBTNumber == this.IBTNumber).FirstOrDefault();
                bsTransfersIBTHeader.DataSource = IBTH;

                IBTLines = new List<TransfersIBTLine>();
                // IBTLines is a list copy taken for CreatePO, while the grid binds to the header's
                // entity collection.
                IBTLines = IBTH.TransfersIBTLines.ToList();
                bsTransfersIBTLines.DataSource = IBTH.TransfersIBTLines;

                BCode = Parameters.GetBranchCode();

                // The customer on the transfer identifies the receiving branch. A customer with no
                // branch code ends the load here, before any connection to the sync server is
                // opened.
                ToBCode = Customers.GetCustBranchCode(IBTH.CustomerNumber);
                if (ToBCode == null || ToBCode == "")
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("This customer is not configured to be part of the inter-branch processes. Please contact your adminstrator to assist.", "Inter Branch", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    btnCreatePurchaseOrder.Enabled = false;
                    return;
                }

                // From here on, branch lookups go to the sync server, which holds the
                // BranchConnections table queried below.
                IDB = new InterBranchDataContext(ServerConnString);

                BCFrom = new BranchConnection();
                // A failed query here only shows a message and loading goes on. FirstOrDefault
                // with no match returns null without throwing, which leaves BCFrom null and the
                // sending-branch fields bound to nothing.
                try
                {
                    BCFrom = IDB.BranchConnections.Where(x => x.BranchCode.Trim() == BCode.Trim()).FirstOrDefault();
                }
                catch (Exception)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("Branch Code from not configured to be part of the inter-branch processes. Please contact your adminstrator to assist.", "Inter Branch", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }

                bsBranchConnection.DataSource = BCFrom;

                BCTo = new BranchConnection();
                // Both sides are trimmed, so a stored code "X1 " matches a ToBCode of "X1".
                BCTo = IDB.BranchConnections.Where(x => x.BranchCode.Trim() == ToBCode.Trim()).FirstOrDefault();
                // An ID of 0 is treated the same as no row. The method returns before SupplierInfo
                // and BranchConnectionString are set, with the create button disabled.
                if (BCTo == null || BCTo.ID == 0)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(ToBCode + " is not configured to be part of the inter-branch processes. Please contact your adminstrator to assist.", "Inter Branch", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    btnCreatePurchaseOrder.Enabled = false;
                    return;
                }

                List<BranchCreditor> BranchCreditorMaster = new List<BranchCreditor>();
                // The receiving branch's creditors. The one whose link code trims to this branch's
                // code is the supplier the order is raised against. Example: sending branch "A"
                // and receiving branch "B" means B's creditors are searched for LinkedBranchCode
                // "A".
                BranchCreditorMaster = BCTo.BranchCreditors.ToList();
                SupplierInfo = new BranchCreditor();
                SupplierInfo = BranchCreditorMaster.Where(x => x.LinkedBranchCode.Trim() == BCode.Trim()).FirstOrDefault();
                if (SupplierInfo == null)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(BCode + " is not configured as a supplier of " + ToBCode + ". Please contact your adminstrator to assist.", "Inter Branch", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    btnCreatePurchaseOrder.Enabled = false;
                    return;
                }
                // Kept in the form field so that Process can pass it to CreatePO; the read-only
                // check box shows the same value through bsBranchCreditor.
                IsConsignment = SupplierInfo.IsConsignment;

                // The target connection string is built from the branch connection the creditor
                // row refers to. It has to be set before bgwPrepare starts below, since Prepare
                // passes it to the existing-order check.
                BranchConnectionString = clsBranches.GetBranchServerConnString(SupplierInfo.BranchConnection);
                ToSupplierNumber = SupplierInfo.CreditorsNumber;
                // Binding the creditor fills the supplier name, number and consignment fields in
                // the header panel.
                bsBranchCreditor.DataSource = SupplierInfo;

                bsBranchConnectionTo.DataSource = BCTo;



                // The IsBusy guard stops a second run from starting while a check is still in
                // flight. The create button stays disabled until the check has answered.
                if (!bgwPrepare.IsBusy)
                {
                    btnCreatePurchaseOrder.Enabled = false;
                    pgpProcessing.Visible = true;
                    bgwPrepare.RunWorkerAsync();

                }

            }
            catch (Exception ex)
            {
                // The full exception text, stack trace included, is shown, and any failure in
                // loading leaves the create button disabled.
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.ToString(), "Inter Branch", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                btnCreatePurchaseOrder.Enabled = false;
            }

        }   

        private void btnCloseCustForm_Click(object sender, EventArgs e)
        {
            // Dispose runs the designer override, which also releases the components container,
            // before the form is closed.
            this.Dispose();
            this.Close();
        }


        /// <summary>
        /// Runs on a worker thread. The long stored in e.Result is not read by the completed
        /// handler, which looks at PODone and PONumber instead.
        /// </summary>
        private void bgwPrepare_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            e.Result = Prepare(worker, e);
        }

        /// <summary>
        /// Always returns 0, whatever the outcome. If cancellation was already requested, it only
        /// marks the run as cancelled and checks nothing.
        /// </summary>
        private long Prepare(BackgroundWorker worker, DoWorkEventArgs e)
        {
            long result = 0;
            if (worker.CancellationPending)
            {
                e.Cancel = true;
            }
            else
            {
                try
                {
                    // PODone is reset before the call so that a check that throws leaves it false,
                    // and the completed handler then enables the button.
                    PODone = false;
                    PONumber = "N";
                    // The check is made against the receiving branch database, by creditor number
                    // and IBT number. The out argument writes any order number found straight into
                    // the PONumber field.
                    PODone = PribeNia.Classes.clsPurchaseOrder.ISPOCreatedonIBTNumber(BranchConnectionString, SupplierInfo.CreditorsNumber, IBTNumber, out PONumber);
                }
                catch (Exception ex)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            return result;
        }

        /// <summary>
        /// Runs back on the UI thread, so controls can be set directly here. When an order already
        /// exists, the button stays disabled so that a second order cannot be raised for the same
        /// IBT; otherwise it is enabled.
        /// </summary>
        private void bgwPrepare_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            pgpProcessing.Visible = false;
            if (PODone == true)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("Purchase order already created. - " + PONumber, "Inter Branch", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                btnCreatePurchaseOrder.Enabled = false;
                // The number found goes into the read-only PO box, and PODone stays true for code
                // that reads it later.
                txtPONumber.Text = PONumber;

            }
            else btnCreatePurchaseOrder.Enabled = true;

        }

        /// <summary>
        /// Nothing happens if the user answers No or while the process worker is still busy.
        /// </summary>
        private void btnCreatePurchaseOrder_Click(object sender, EventArgs e)
        {
            DialogResult dr;

            dr = DevExpress.XtraEditors.XtraMessageBox.Show("Continue to create a new Purchase Order on receiving branch?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (dr == DialogResult.Yes)
            {
                if (!bgwProcess.IsBusy)
                {
                    // Walks the header's entity collection, so the lines matched here are the same
                    // ones shown in the grid.
                    using (var item = IBTH.TransfersIBTLines.GetEnumerator())
                    {
                        while (item.MoveNext())
                        {
                            Inventory IItem = new Inventory();
                            // Each IBT line adds one entry, so a part that appears on several
                            // lines is processed several times. The existence checks in Process
                            // make the repeats skip the inserts. If no inventory row matches, there
                            // is nothing to copy and no entry is added.
                            IItem = FDB.Inventories.Where(x => x.PartNumber == item.Current.PartNumber).FirstOrDefault();
                            if (IItem != null) InventoryMaster.Add(IItem);
                        }
                    }

                    // The UI is locked before the worker starts: the button is disabled and the
                    // bar reset to 0. The completed handler for this run does not enable the
                    // button again.
                    pgpProcessing.Caption = "Processing Inventory items and creating Purchase Order....";
                    pgpProcessing.Visible = true;
                    btnCreatePurchaseOrder.Enabled = false;
                    pgbProgress.EditValue = 0;
                    bgwProcess.RunWorkerAsync();

                }
            }

        }

        /// <summary>
        /// These helpers set control properties directly, so they must run on the UI thread;
        /// Process reaches them only through BeginInvoke. lblMessage holds the overall stage,
        /// lblMessage2 the item being checked, lblMessage3 the child row being handled, and
        /// lblCount an "n of m" count.
        /// </summary>
        private void Message(string Message)
        {
            lblMessage.Text = Message;

        }

        private void Message2(string Message)
        {
            lblMessage2.Text = Message;

        }

        private void Message3(string Message)
        {
            lblMessage3.Text = Message;

        }

        private void Counter(string Counted)
        {
            lblCount.Text = Counted;

        }

        /// <summary>
        /// Sets the bar position. Because PBMaxValue sets the maximum to the number of inventory
        /// entries, passing ItemsDone fills the bar once the last entry is done.
        /// </summary>
        private void PBValue(int PBValue)
        {
            pgbProgress.EditValue = PBValue;
        }

        private void PBMaxValue(int PBMaxValue)
        {
            pgbProgress.Properties.Maximum = PBMaxValue;
        }





        /// <summary>
        /// Worker-thread entry point for the create step; the long result is not read by its
        /// completed handler.
        /// </summary>
        private void bgwProcess_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            e.Result = Process(worker, e);
        }

        /// <summary>
        /// Always returns 0; the new order number travels back in PONumber. Everything here runs on
        /// the worker thread, so each label and progress update is queued to the UI thread with
        /// BeginInvoke, which returns without waiting, and the queued updates run later in the
        /// order they were posted.
        /// </summary>
        private long Process(BackgroundWorker worker, DoWorkEventArgs e)
        {
            long result = 0;
            if (worker.CancellationPending)
            {
                e.Cancel = true;
            }
            else
            {
                try
                {
                    // PONumber may hold the value left by Prepare; only CreatePO below sets it again.
                    PONumber = string.Empty;

                    lblMessage.BeginInvoke(new MethodInvoker(delegate()
                    {
                        Message("Loading From Inventory");
                    }));

                    // Example: a transfer with 4 lines, of which 3 matched local inventory, gives
                    // 3 here, so the bar runs from 0 to 3.
                    TotRecords = InventoryMaster.Count;

                    pgbProgress.BeginInvoke(new MethodInvoker(delegate()
                    {
                        PBMaxValue(TotRecords);
                    }));

                    lblMessage.BeginInvoke(new MethodInvoker(delegate()
                    {
                        Message("Synchronizing Inventory");
                    }));

                    ItemsDone = 0;

                    foreach (Inventory item in InventoryMaster)
                    {
                        // A fresh local for each pass, so each queued message shows the part
                        // number it was queued for, not a later one.
                        string ItemCode = item.PartNumber;
                        lblMessage2.BeginInvoke(new MethodInvoker(delegate()
                        {
                            Message2("Checking Item - " + ItemCode);
                        }));
                        // A missing item takes the full path: the item, then its warehouse rows,
                        // then for LotSize items its alias, colour and size rows. An item already
                        // there goes to the else branch, which handles only the LotSize child
                        // rows.
                        if (Sync.IsItemInInventory(BranchConnectionString, ItemCode) == false)
                        {
                            lblMessage2.BeginInvoke(new MethodInvoker(delegate()
                            {
                                Message2("Importing Item - " + ItemCode);
                            }));

                            // The copy keeps the descriptive and pricing fields, but starts
                            // on-hand, on-order, reorder and consignment quantities at zero,
                            // leaves images empty, sets WholesalePrice, WebPrice and LastWebOHQty
                            // to 1, and sets MasterAction with all change flags false. Example:
                            // Units 0 becomes 1 while Units 6 stays 6, and a null SpecialPrice is
                            // sent as 0.
                            Inventory iitem = new Inventory()
                            {
                                PartNumber = item.PartNumber,
                                Description = item.Description,
                                Barcode = item.Barcode,
                                InventoryGroup = item.InventoryGroup,
                                OnOrderQty = 0,
                                OnHandQty = 0,
                                ReOrderPoint = 0,
                                ReOrderQty = 0,
                                StandardCost = item.StandardCost,
                                UnitPrice = item.UnitPrice,
                                LastReceivedDate = item.LastReceivedDate,
                                LastSellingDate = item.LastSellingDate,
                                Location = item.Location,
                                Active = item.Active,
                                Supplier = item.Supplier,
                                NonStockItem = item.NonStockItem,
                                LastReceivedCost = item.LastReceivedCost,
                                Clearance = item.Clearance,
                                SpecialPrice = item.SpecialPrice == null ? 0 : item.SpecialPrice,
                                SpecialPriceFromDate = item.SpecialPriceFromDate,
                                SpecialPriceToDate = item.SpecialPriceToDate,
                                Notes = item.Notes,
                                LabourItem = item.LabourItem,
                                Alert = item.Alert,
                                InventoryType = item.InventoryType,
                                InventoryCategory = item.InventoryCategory,
                                Serialised = item.Serialised,
                                Standard = item.Standard,
                                Category = item.Category,
                                LotSize = item.LotSize,
                                Quantity = item.Quantity,
                                SetAmt = item.SetAmt,
                                Markup = item.Markup,
                                InventoryGroupAlt2 = item.InventoryGroupAlt2,
                                InventoryGroupAlt3 = item.InventoryGroupAlt3,
                                AccountCode = item.AccountCode,
                                AltCode = item.AltCode,
                                Unit = item.Unit,
                                Cloth = item.Cloth,
                                Sise = item.Sise,
                                Colour = item.Colour,
                                CoreItem = item.CoreItem,
                                BarcodeImage = null,
                                PrintPrice = item.PrintPrice,
                                WholesalePrice = 1,
                                Picture = null,
                                Imported = item.Imported,
                                InternationalCost = item.InternationalCost,
                                ImportDutyPercentage = item.ImportDutyPercentage,
                                BOM = item.BOM,
                                Metal = item.Metal,
                                Wood = item.Wood,
                                Other = item.Other,
                                TransportCostPerc = item.TransportCostPerc,
                                Specifications = item.Specifications,
                                LabourTime = item.LabourTime,
                                Thumbnail = null,
                                IsWholesale = item.IsWholesale,
                                MarkUpPerc = item.MarkUpPerc,
                                Counted = item.Counted,
                                Deleted = item.Deleted,
                                PublishWeb = item.PublishWeb,
                                WebPrice = 1,
                                WebUploaded = item.WebUploaded,
                                WebActive = item.WebActive,
                                LastWebOHQty = 1,
                                DateFromWeb = item.DateFromWeb,
                                DateFromInv = item.DateFromInv,
                                Discontinued = item.Discontinued,
                                CommissionPerc = item.CommissionPerc,
                                PayComm = item.PayComm,
                                CommissionDateFrom = item.CommissionDateFrom,
                                CommissionDateTo = item.CommissionDateTo,
                                NotTally = item.NotTally,
                                ConsOHQty = 0.0f,
                                ConsOOQty = 0.0f,
                                TaxType = item.TaxType,
                                Units = item.Units == 0? 1:item.Units,
                                FAAction = item.FAAction,
                                FACalibreCode = item.FACalibreCode,
                                FAModel = item.FAModel,
                                FAType = item.FAType,
                                MasterAction = true,
                                BarcodeChanged = false,
                                SellingChanged = false,
                                ItemcodeChanged = false,
                                ItemcodeFrom = ""
                            };

                            // Null FA fields are sent as "NA"; a value that is already set is
                            // kept.
                            iitem.FAAction = iitem.FAAction == null ? "NA" : iitem.FAAction;
                            iitem.FAModel = iitem.FAModel == null ? "NA" : iitem.FAModel;
                            iitem.FAType = iitem.FAType == null ? "NA" : iitem.FAType;



                            // The item is inserted before its warehouse and alias rows, so those
                            // child rows refer to an item that already exists on the target.
                            Sync.InsertInventoryItem(BranchConnectionString, iitem);

                            // add warehouse properties
                            foreach (InventoryWarehouse Witem in item.InventoryWarehouses)
                            {
                                // Each warehouse row is checked by part number and warehouse and
                                // inserted only when absent, so rows already on the target are
                                // skipped.
                                if (Sync.IsItemInWarehouse(BranchConnectionString, Witem.PartNumber, Witem.WareHouse) == false)
                                {
                                    lblMessage3.BeginInvoke(new MethodInvoker(delegate()
                                    {
                                        Message3("Adding Warehouse Item - " + Witem.WareHouse);
                                    }));

                                    Sync.InsertInventoryWHItem(BranchConnectionString, Witem);

                                    lblMessage3.BeginInvoke(new MethodInvoker(delegate()
                                    {
                                        Message3("");
                                    }));
                                }
                            }

                            // Alias, colour and size rows are copied only for items with LotSize
                            // true; other new items get only the item row and warehouse rows.
                            if (item.LotSize == true)
                            {
                                foreach (InventoryAlia Aitem in item.InventoryAlias)
                                {
                                    lblMessage3.BeginInvoke(new MethodInvoker(delegate()
                                    {
                                        Message3("Cheking Alias Item - " + Aitem.Alias);
                                    }));
                                    // Aliases are keyed by item code and alias. An alias's
                                    // warehouse rows are looked at only when the alias itself was
                                    // just inserted.
                                    if (Sync.IsItemInInventoryAlias(BranchConnectionString, Aitem.Itemcode, Aitem.Alias) == false)
                                    {
                                        lblMessage3.BeginInvoke(new MethodInvoker(delegate()
                                        {
                                            Message3("Adding Alias Item - " + Aitem.Alias);
                                        }));
                                        Sync.InsertInventoryAliasItem(BranchConnectionString, Aitem);
                                        lblMessage3.BeginInvoke(new MethodInvoker(delegate()
                                        {
                                            Message3("");
                                        }));
                                        foreach (InventoryAliasWarehouse Witem in Aitem.InventoryAliasWarehouses)
                                        {
                                            lblMessage3.BeginInvoke(new MethodInvoker(delegate()
                                            {
                                                Message3("Checking Alias WH Item - " + Aitem.Alias);
                                            }));
                                            if (Sync.IsItemInInventoryAliasWH(BranchConnectionString, Witem.Alias, Witem.WareHouse) == false)
                                            {
                                                lblMessage3.BeginInvoke(new MethodInvoker(delegate()
                                                {
                                                    Message3("Adding Alias WH Item - " + Aitem.Alias);
                                                }));
                                                Sync.InsertInventoryAliasWHItem(BranchConnectionString, Witem);
                                                lblMessage3.BeginInvoke(new MethodInvoker(delegate()
                                                {
                                                    Message3("");
                                                }));
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // When the alias already exists, only its alternate cost
                                        // and selling price are pushed. This
                                        // update happens only on the new-item path; the else
                                        // branch below has no such step.
                                        Sync.UpdateInvAliasCostSelling(BranchConnectionString, Aitem.Itemcode, Aitem.Alias, Aitem.AltCost, Aitem.AltSelling);
                                    }
                                }

                                // The two queued updates run back to back, so this text is
                                // replaced by an empty label almost at once.
                                lblMessage3.BeginInvoke(new MethodInvoker(delegate()
                                {
                                    Message3("Loading Alias Colours for " + item.PartNumber);
                                }));

                                lblMessage3.BeginInvoke(new MethodInvoker(delegate()
                                {
                                    Message3("");
                                }));

                                // Colour rows are keyed by item code and colour code and are
                                // inserted only when that pair is missing on the target.
                                foreach (InventoryColour Citem in item.InventoryColours)
                                {
                                    lblMessage3.BeginInvoke(new MethodInvoker(delegate()
                                    {
                                        Message3("Checking Alias Inventory Colour Item - " + Citem.Itemcode + "-" + Citem.ColourCode);
                                    }));
                                    if (Sync.IsInventoryColourInDB(BranchConnectionString, Citem.Itemcode, Citem.ColourCode) == false)
                                    {
                                        lblMessage3.BeginInvoke(new MethodInvoker(delegate()
                                        {
                                            Message3("Adding Alias Inventory Colour Item - " + Citem.Itemcode + "-" + Citem.ColourCode);
                                        }));
                                        Sync.InsertInventoryAliasColourItem(BranchConnectionString, Citem);
                                        lblMessage3.BeginInvoke(new MethodInvoker(delegate()
                                        {
                                            Message3("");
                                        }));
                                    }
                                }

                                lblMessage3.BeginInvoke(new MethodInvoker(delegate()
                                {
                                    Message3("Loading Alias Sizes for " + item.PartNumber);
                                }));

                                lblMessage3.BeginInvoke(new MethodInvoker(delegate()
                                {
                                    Message3("");
                                }));

                                // Size rows are keyed by item code and size and are inserted only
                                // when that pair is missing on the target.
                                foreach (InventorySize Sitem in item.InventorySizes)
                                {
                                    lblMessage3.BeginInvoke(new MethodInvoker(delegate()
                                    {
                                        Message3("Checking Alias Inventory Size Item - " + Sitem.Itemcode + "-" + Sitem.Size);
                                    }));
                                    if (Sync.IsInventorySizeInDB(BranchConnectionString, Sitem.Itemcode, Sitem.Size) == false)
                                    {
                                        lblMessage3.BeginInvoke(new MethodInvoker(delegate()
                                        {
                                            Message3("Adding Alias Inventory Size Item - " + Sitem.Itemcode + "-" + Sitem.Size);
                                        }));
                                        Sync.InsertInventoryAliasSizeItem(BranchConnectionString, Sitem);
                                        lblMessage3.BeginInvoke(new MethodInvoker(delegate()
                                        {
                                            Message3("");
                                        }));
                                    }
                                }

                            }
                        }
                        else
                        {
                            // The item row and its warehouse rows on the target are not touched
                            // here; only LotSize items get their missing alias, alias-warehouse,
                            // colour and size rows.
                            if (item.LotSize == true)
                            {
                                foreach (InventoryAlia Aitem in item.InventoryAlias)
                                {
                                    lblMessage3.BeginInvoke(new MethodInvoker(delegate()
                                    {
                                        Message3("Checking Alias Item - " + Aitem.Alias);
                                    }));
                                    // An alias already on the target is left as it is on this
                                    // path.
                                    if (Sync.IsItemInInventoryAlias(BranchConnectionString, Aitem.Itemcode, Aitem.Alias) == false)
                                    {
                                        lblMessage3.BeginInvoke(new MethodInvoker(delegate()
                                        {
                                            Message3("Adding Alias Item - " + Aitem.Alias);
                                        }));
                                        Sync.InsertInventoryAliasItem(BranchConnectionString, Aitem);
                                        lblMessage3.BeginInvoke(new MethodInvoker(delegate()
                                        {
                                            Message3("");
                                        }));
                                        foreach (InventoryAliasWarehouse Witem in Aitem.InventoryAliasWarehouses)
                                        {
                                            lblMessage3.BeginInvoke(new MethodInvoker(delegate()
                                            {
                                                Message3("Checking Alias WH Item - " + Aitem.Alias);
                                            }));
                                            if (Sync.IsItemInInventoryAliasWH(BranchConnectionString, Witem.Alias, Witem.WareHouse) == false)
                                            {
                                                lblMessage3.BeginInvoke(new MethodInvoker(delegate()
                                                {
                                                    Message3("Adding Alias WH Item - " + Aitem.Alias);
                                                }));
                                                Sync.InsertInventoryAliasWHItem(BranchConnectionString, Witem);
                                                lblMessage3.BeginInvoke(new MethodInvoker(delegate()
                                                {
                                                    Message3("");
                                                }));
                                            }

                                        }
                                    }
                                }

                                lblMessage3.BeginInvoke(new MethodInvoker(delegate()
                                {
                                    Message3("Loading Alias Colours for " + item.PartNumber);
                                }));

                                lblMessage3.BeginInvoke(new MethodInvoker(delegate()
                                {
                                    Message3("");
                                }));
                                foreach (InventoryColour Citem in item.InventoryColours)
                                {
                                    lblMessage3.BeginInvoke(new MethodInvoker(delegate()
                                    {
                                        Message3("Checking Alias Inventory Colour Item - " + Citem.Itemcode + "-" + Citem.ColourCode);
                                    }));
                                    if (Sync.IsInventoryColourInDB(BranchConnectionString, Citem.Itemcode, Citem.ColourCode) == false)
                                    {
                                        lblMessage3.BeginInvoke(new MethodInvoker(delegate()
                                        {
                                            Message3("Adding Alias Inventory Colour Item - " + Citem.Itemcode + "-" + Citem.ColourCode);
                                        }));
                                        Sync.InsertInventoryAliasColourItem(BranchConnectionString, Citem);
                                        lblMessage3.BeginInvoke(new MethodInvoker(delegate()
                                        {
                                            Message3("");
                                        }));
                                    }
                                }

                                lblMessage3.BeginInvoke(new MethodInvoker(delegate()
                                {
                                    Message3("Loading Alias Sizes for " + item.PartNumber);
                                }));

                                lblMessage3.BeginInvoke(new MethodInvoker(delegate()
                                {
                                    Message3("");
                                }));

                                foreach (InventorySize Sitem in item.InventorySizes)
                                {
                                    lblMessage3.BeginInvoke(new MethodInvoker(delegate()
                                    {
                                        Message3("Checking Alias Inventory Size Item - " + Sitem.Itemcode + "-" + Sitem.Size);
                                    }));
                                    if (Sync.IsInventorySizeInDB(BranchConnectionString, Sitem.Itemcode, Sitem.Size) == false)
                                    {
                                        lblMessage3.BeginInvoke(new MethodInvoker(delegate()
                                        {
                                            Message3("Adding Alias Inventory Size Item - " + Sitem.Itemcode + "-" + Sitem.Size);
                                        }));
                                        Sync.InsertInventoryAliasSizeItem(BranchConnectionString, Sitem);
                                        lblMessage3.BeginInvoke(new MethodInvoker(delegate()
                                        {
                                            Message3("");
                                        }));
                                    }
                                }

                            }

                        }

                        // Counts inventory entries, not inserts. Example: with 3 entries the label
                        // reads "1 of 3", "2 of 3", "3 of 3". The queued delegates read the field
                        // when they run, not when they are queued.
                        ItemsDone++;

                        pgbProgress.BeginInvoke(new MethodInvoker(delegate()
                        {
                            PBValue(ItemsDone);
                        }));


                        lblCount.BeginInvoke(new MethodInvoker(delegate()
                        {
                            Counter(ItemsDone.ToString() + " of " + TotRecords.ToString());
                        }));
                    }

                    lblMessage.BeginInvoke(new MethodInvoker(delegate()
                    {
                        Message("Creating Purchase Order ....");
                    }));

                    lblMessage2.BeginInvoke(new MethodInvoker(delegate()
                    {
                        Message2("");
                    }));

                    lblMessage3.BeginInvoke(new MethodInvoker(delegate()
                    {
                        Message3("");
                    }));

                    // After the detail labels are cleared, the top label shows the receiving
                    // server's IP while the order is being created.
                    lblMessage.BeginInvoke(new MethodInvoker(delegate()
                    {
                        Message(melvinix.Classes.NETDNS.GetIPFromConnectionString(BranchConnectionString));
                    }));

                    // The supplier number is trimmed here. If anything throws, the catch below
                    // shows the error, PONumber stays empty, and the result is judged by the
                    // completed handler.
                    PONumber = PribeNia.Classes.clsPurchaseOrder.CreatePO(BranchConnectionString, IBTLines, SupplierInfo.CreditorsNumber.Trim(), IsConsignment);
                    lblMessage.BeginInvoke(new MethodInvoker(delegate()
                    {
                        Message("Purchase Order Created ....");
                    }));

                }
                catch (Exception ex)
                {
                    // Any exception stops the remaining items and skips CreatePO, so PONumber
                    // stays empty; the message box title is "Item Merge" whichever step failed.
                    DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message.ToString(), "Item Merge", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            return result;

        }

        /// <summary>
        /// Runs on the UI thread. The create button stays disabled whether or not an order was
        /// made.
        /// </summary>
        private void bgwProcess_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            pgpProcessing.Visible = false;

            // PONumber is empty unless CreatePO returned a saved order's number, which is shown
            // and marks the order as done.
            if (PONumber != string.Empty)
            {
                PODone = true;
                txtPONumber.Text = PONumber;
            }
        }
        /// <summary>
        /// Set in Load from the creditor row and passed to CreatePO; stays false if Load returns
        /// before the creditor lookup succeeds.
        /// </summary>
        private bool IsConsignment = false;

    }
}
