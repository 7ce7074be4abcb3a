/*
 * Copies the inventory items on one goods-received voucher to the master branch's database. On
 * load the form finds the master BranchConnection through the sync server, derives that branch's
 * connection string, reads the GRVHeader named by GRVNumber from the default MelvinixDataContext
 * and collects one Inventory row for each line whose part number exists there. Sync to Master asks
 * for confirmation and starts bgwPrepare, whose DoWork runs Prepare on a worker thread. Prepare
 * inserts items the master lacks, or updates cost and selling on items it already has, and reports
 * progress to the labels and bar through BeginInvoke. Load has to run before the worker, because
 * the worker reads the list and connection string that Load fills; the completion handler
 * re-enables the button.
 */
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using MelvinixDataLib;
using System.Windows.Forms;

namespace PribeNia
{
    public partial class frmSyncStockToMaster : DevExpress.XtraEditors.XtraForm
    {
        #region Declarations

        /// <summary>
        /// Replaced in Load by a context opened on the sync server connection string, so this first
        /// instance is never queried.
        /// </summary>
        InterBranchDataContext IDB = new InterBranchDataContext();
        /// <summary>
        /// Holds the master branch row found in Load. It is bound to bsBranchConnection so
        /// txtMasterBranch shows its BranchName, and it is passed to clsBranches to derive
        /// BranchConnectionString.
        /// </summary>
        BranchConnection BC = new BranchConnection();
        /// <summary>
        /// Source database for the GRV header, its lines and the Inventory rows in InventoryMaster;
        /// the worker later walks those rows' warehouse, alias, colour and size collections.
        /// </summary>
        MelvinixDataLib.MelvinixDataContext FDB = new MelvinixDataLib.MelvinixDataContext();
        MelvinixDataLib.GRVHeader GRVH = new MelvinixDataLib.GRVHeader();
        /// <summary>
        /// Must be set by the caller before the form is shown, because Load looks up the GRVHeader
        /// with this number and needs it to match an existing header.
        /// </summary>
        public string GRVNumber = string.Empty;
        /// <summary>
        /// Filled on the UI thread in Load and then read by the worker thread in Prepare; nothing
        /// in this form changes it after Load.
        /// </summary>
        List<MelvinixDataLib.Inventory> InventoryMaster = new List<MelvinixDataLib.Inventory>();
        /// <summary>
        /// TotRecords and ItemsDone are written by the worker and read by the lambdas it queues to
        /// the UI thread for the progress bar and the counter label.
        /// </summary>
        int TotRecords = 0;
        int ItemsDone = 0;
        /// <summary>
        /// Connection string of the master branch, built in Load and passed to every Sync call in
        /// Prepare.
        /// </summary>
        string BranchConnectionString = "";
        /// <summary>
        /// Sync server connection string, used only to open IDB and find the master branch.
        /// </summary>
        private string ServerConnString = string.Empty;
        #endregion Declarations

        #region Constructors

        public frmSyncStockToMaster()
        {
            InitializeComponent();
        }

        #endregion Constructors

        #region Methods

        private void btnCloseCustForm_Click(object sender, EventArgs e)
        {
            this.Dispose();
            this.Close();
        }

        /// <summary>
        /// Prepares everything the worker needs, in a fixed order where each step uses the one
        /// before: the server string opens IDB, IDB yields BC, and BC yields
        /// BranchConnectionString. The GRV and its inventory rows are then read from FDB.
        /// </summary>
        private void frmSyncStockToMaster_Load(object sender, EventArgs e)
        {
            ServerConnString = clsBranches.GetSyncServerConnString();
            IDB = new InterBranchDataContext(ServerConnString);
            BC = new BranchConnection();
            // Takes the first branch flagged IsMaster. No ordering is given, so if several rows
            // are flagged, the database decides which one is used.
            BC = IDB.BranchConnections.Where(x => x.IsMaster == true).FirstOrDefault();
            bsBranchConnection.DataSource = BC;
            BranchConnectionString = clsBranches.GetBranchServerConnString(BC);
            // Shows the value melvinix.Classes.NETDNS.GetIPFromConnectionString returns for
            // BranchConnectionString; loading of the GRV waits until this box is dismissed.
            XtraMessageBox.Show("Branch Server - " + melvinix.Classes.NETDNS.GetIPFromConnectionString(BranchConnectionString), "Debug Check", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

            FDB = new MelvinixDataLib.MelvinixDataContext();
            GRVH = new MelvinixDataLib.GRVHeader();
            // Only the first header with this number is used.
            GRVH = FDB.GRVHeaders.Where(x => x.GRVNumber == GRVNumber).FirstOrDefault();
            bsGRVHeader.DataSource = GRVH;
            // The grid shows a list built from the header's lines, and InventoryMaster below is
            // built from the same lines in the same order.
            bsGRVLine.DataSource = GRVH.GRVLines.ToList();
            InventoryMaster = new List<MelvinixDataLib.Inventory>();
            // Each line runs its own query against FDB, so a GRV with n lines costs n inventory
            // lookups on load.
            foreach (var item in GRVH.GRVLines)
            {
                MelvinixDataLib.Inventory Iitem = new MelvinixDataLib.Inventory();
                Iitem = FDB.Inventories.Where(x => x.PartNumber == item.PartNumber).FirstOrDefault();
                // FirstOrDefault gives null when no inventory row has this part number; such a
                // line has nothing to sync and is left out of the list.
                if (Iitem != null) InventoryMaster.Add(Iitem);
            }
        }

        /// <summary>
        /// This setter and the five after it touch controls, so they must run on the UI thread;
        /// Prepare reaches them only through BeginInvoke on the matching control.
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
        /// EditValue sets the bar position against the Maximum that PBMaxValue sets to TotRecords.
        /// For example, 2 of 4 items done fills half the bar.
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
        /// Runs on a thread-pool thread. Whatever Prepare returns becomes Result for the completed
        /// handler, which does not read it.
        /// </summary>
        private void bgwPrepare_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            e.Result = Prepare(worker, e);
        }

        /// <summary>
        /// Cancellation is checked only once, before the loop starts, so a request made during the
        /// loop does not stop it.
        /// </summary>
        private long Prepare(BackgroundWorker worker, DoWorkEventArgs e)
        {
            long _total = 0;
            if (worker.CancellationPending)
            {
                e.Cancel = true;
                return 0;
            }
            else
            {
                try
                {
                    // The worker must not set controls directly, so each status update is queued
                    // to the UI thread with BeginInvoke, which returns without waiting for the
                    // update to run.
                    lblMessage.BeginInvoke(new MethodInvoker(() => { Message("Loading From Inventory"); }));
                    // InventoryMaster has one entry per GRV line whose part is in inventory, so a
                    // part that appears on two lines is counted and synced twice.
                    TotRecords = InventoryMaster.Count;
                    // Maximum equals the number of items, so ItemsDone maps straight onto the bar:
                    // 3 of 12 done shows a quarter.
                    pgbProgress.BeginInvoke(new MethodInvoker(() => { PBMaxValue(TotRecords); }));
                    lblMessage.BeginInvoke(new MethodInvoker(() => { Message("Synchronizing Inventory"); }));
                    // Reset here so that a second run counts from zero again.
                    ItemsDone = 0;
                    foreach (var item in InventoryMaster)
                    {
                        string ItemCode = item.PartNumber;
                        lblMessage2.BeginInvoke(new MethodInvoker(() => { Message2("Checking Item - " + ItemCode); }));
                        // The master is checked by part number only. A missing part takes the
                        // insert path below, and a part already there takes the update path in the
                        // else branch.
                        if (!Sync.IsItemInInventory(BranchConnectionString, ItemCode))
                        {
                            lblMessage2.BeginInvoke(new MethodInvoker(() => { Message2("Importing Item - " + ItemCode); }));
                            // The new master row starts with OnOrderQty, OnHandQty, ReOrderPoint,
                            // ReOrderQty, ConsOHQty and ConsOOQty at zero, and no images are
                            // copied. WholesalePrice, WebPrice and LastWebOHQty are fixed at 1. A
                            // null SpecialPrice becomes 0, Units of 0 becomes 1 while Units of 6
                            // stays 6, and a null FAAction, FAModel or FAType becomes "NA".
                            Inventory It = new Inventory()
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
                                SpecialPrice = item.SpecialPrice ?? 0,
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
                                ConsOHQty = 0,
                                ConsOOQty = 0,
                                TaxType = item.TaxType,
                                Units = (item.Units == 0) ? 1 : item.Units,
                                FAAction = item.FAAction == null ? "NA" : item.FAAction,
                                FACalibreCode = item.FACalibreCode,
                                FAModel = item.FAModel == null ? "NA" : item.FAModel,
                                FAType = item.FAType == null ? "NA" : item.FAType,
                            };
                            // The item row goes in first; the warehouse, alias, colour and size
                            // rows added after it belong to this part.
                            Sync.InsertInventoryItem(BranchConnectionString, It);
                            // A local warehouse row is inserted only when the master has no row
                            // for that part and warehouse pair, and existing master rows are left
                            // unchanged.
                            foreach (var Witem in item.InventoryWarehouses)
                            {
                                if (!Sync.IsItemInWarehouse(BranchConnectionString, Witem.PartNumber, Witem.WareHouse))
                                {
                                    lblMessage3.BeginInvoke(new MethodInvoker(() => { Message3("Adding Warehouse Item - " + Witem.WareHouse); }));
                                    Sync.InsertInventoryWHItem(BranchConnectionString, Witem);
                                    lblMessage3.BeginInvoke(new MethodInvoker(() => { Message3(""); }));
                                }
                            }
                            // Aliases, colours and sizes are synced only for items whose LotSize
                            // is true; other items get just the item row and its warehouse rows.
                            if (item.LotSize == true)
                            {
                                // A missing alias is inserted together with any of its
                                // alias-warehouse rows the master lacks. An alias the master
                                // already has only gets its AltCost and AltSelling updated, and
                                // its warehouse rows are not checked.
                                foreach (var Aitem in item.InventoryAlias)
                                {
                                    lblMessage3.BeginInvoke(new MethodInvoker(() => { Message3("Cheking Alias Item - " + Aitem.Alias); }));
                                    if (!Sync.IsItemInInventoryAlias(BranchConnectionString, Aitem.Itemcode, Aitem.Alias))
                                    {
                                        lblMessage3.BeginInvoke(new MethodInvoker(() => { Message3("Adding Alias Item - " + Aitem.Alias); }));
                                        Sync.InsertInventoryAliasItem(BranchConnectionString, Aitem);
                                        lblMessage3.BeginInvoke(new MethodInvoker(() => { Message3(""); }));
                                        foreach (var mitem in Aitem.InventoryAliasWarehouses)
                                        {
                                            lblMessage3.BeginInvoke(new MethodInvoker(() => { Message3("Checking Alias WH Item - " + Aitem.Alias); }));
                                            // Alias-warehouse rows are matched on alias and
                                            // warehouse, not on item code.
                                            if (!Sync.IsItemInInventoryAliasWH(BranchConnectionString, mitem.Alias, mitem.WareHouse))
                                            {
                                                lblMessage3.BeginInvoke(new MethodInvoker(() => { Message3("Adding Alias WH Item - " + Aitem.Alias); }));
                                                Sync.InsertInventoryAliasWHItem(BranchConnectionString, mitem);
                                                lblMessage3.BeginInvoke(new MethodInvoker(() => { Message3(""); }));
                                            }
                                        }
                                    }
                                    else
                                    {
                                        Sync.UpdateInvAliasCostSelling(BranchConnectionString, Aitem.Itemcode, Aitem.Alias, Aitem.AltCost, Aitem.AltSelling);
                                    }
                                }
                                lblMessage3.BeginInvoke(new MethodInvoker(() => { Message3("Loading Alias Colours for " + item.PartNumber); }));
                                lblMessage3.BeginInvoke(new MethodInvoker(() => { Message3(""); }));
                                // Colour rows, like the size rows after them, are only inserted
                                // when missing and are never updated, on both paths.
                                foreach (var Citem in item.InventoryColours)
                                {
                                    lblMessage3.BeginInvoke(new MethodInvoker(() => { Message3("Checking Alias Inventory Colour Item - " + Citem.Itemcode + "-" + Citem.ColourCode); }));
                                    if (!Sync.IsInventoryColourInDB(BranchConnectionString, Citem.Itemcode, Citem.ColourCode))
                                    {
                                        lblMessage3.BeginInvoke(new MethodInvoker(() => { Message3("Adding Alias Inventory Colour Item - " + Citem.Itemcode + "-" + Citem.ColourCode); }));
                                        Sync.InsertInventoryAliasColourItem(BranchConnectionString, Citem);
                                        lblMessage3.BeginInvoke(new MethodInvoker(() => { Message3(""); }));
                                    }
                                }
                                lblMessage3.BeginInvoke(new MethodInvoker(() => { Message3("Loading Alias Sizes for " + item.PartNumber); }));
                                lblMessage3.BeginInvoke(new MethodInvoker(() => { Message3(""); }));
                                foreach (var Sitem in item.InventorySizes)
                                {
                                    lblMessage3.BeginInvoke(new MethodInvoker(() => { Message3("Checking Alias Inventory Size Item - " + Sitem.Itemcode + "-" + Sitem.Size); }));
                                    // Sizes are matched on item code and size.
                                    if (!Sync.IsInventorySizeInDB(BranchConnectionString, Sitem.Itemcode, Sitem.Size))
                                    {
                                        lblMessage3.BeginInvoke(new MethodInvoker(() => { Message3("Adding Alias Inventory Size Item - " + Sitem.Itemcode + "-" + Sitem.Size); }));
                                        Sync.InsertInventoryAliasSizeItem(BranchConnectionString, Sitem);
                                        lblMessage3.BeginInvoke(new MethodInvoker(() => { Message3(""); }));
                                    }
                                }
                            }
                        }
                        else
                        {
                            // For a part the master already has, only cost, selling, the clearance
                            // flag and the special-price fields are sent; description, group and
                            // warehouse rows stay as the master has them. SpecialPrice is
                            // coalesced to 0 on the insert path but cast directly here, so a null
                            // value throws, and the catch below ends the run for the remaining
                            // items.
                            Sync.UpdateInvCostSelling(BranchConnectionString, item.PartNumber, (double)item.LastReceivedCost, (double)item.UnitPrice, (bool)item.Clearance,
                                                (double)item.SpecialPrice, item.SpecialPriceFromDate, item.SpecialPriceToDate);
                            // From here the alias, colour and size handling matches the insert
                            // path above.
                            if (item.LotSize == true)
                            {
                                foreach (var Aitem in item.InventoryAlias)
                                {
                                    lblMessage3.BeginInvoke(new MethodInvoker(() => { Message3("Checking Alias Item - " + Aitem.Alias); }));
                                    if (!Sync.IsItemInInventoryAlias(BranchConnectionString, Aitem.Itemcode, Aitem.Alias))
                                    {
                                        lblMessage3.BeginInvoke(new MethodInvoker(() => { Message3("Adding Alias Item - " + Aitem.Alias); }));
                                        Sync.InsertInventoryAliasItem(BranchConnectionString, Aitem);
                                        lblMessage3.BeginInvoke(new MethodInvoker(() => { Message3(""); }));
                                        foreach (var mitem in Aitem.InventoryAliasWarehouses)
                                        {
                                            lblMessage3.BeginInvoke(new MethodInvoker(() => { Message3("Checking Alias WH Item - " + Aitem.Alias); }));
                                            if (!Sync.IsItemInInventoryAliasWH(BranchConnectionString, mitem.Alias, mitem.WareHouse))
                                            {
                                                lblMessage3.BeginInvoke(new MethodInvoker(() => { Message3("Adding Alias WH Item - " + Aitem.Alias); }));
                                                Sync.InsertInventoryAliasWHItem(BranchConnectionString, mitem);
                                                lblMessage3.BeginInvoke(new MethodInvoker(() => { Message3(""); }));
                                            }
                                        }
                                    }
                                    else
                                    {
                                        Sync.UpdateInvAliasCostSelling(BranchConnectionString, Aitem.Itemcode, Aitem.Alias, Aitem.AltCost, Aitem.AltSelling);
                                    }
                                }
                                lblMessage3.BeginInvoke(new MethodInvoker(() => { Message3("Loading Alias Colours for " + item.PartNumber); }));
                                lblMessage3.BeginInvoke(new MethodInvoker(() => { Message3(""); }));
                                foreach (var Citem in item.InventoryColours)
                                {
                                    lblMessage3.BeginInvoke(new MethodInvoker(() => { Message3("Checking Alias Inventory Colour Item - " + Citem.Itemcode + "-" + Citem.ColourCode); }));
                                    if (!Sync.IsInventoryColourInDB(BranchConnectionString, Citem.Itemcode, Citem.ColourCode))
                                    {
                                        lblMessage3.BeginInvoke(new MethodInvoker(() => { Message3("Adding Alias Inventory Colour Item - " + Citem.Itemcode + "-" + Citem.ColourCode); }));
                                        Sync.InsertInventoryAliasColourItem(BranchConnectionString, Citem);
                                        lblMessage3.BeginInvoke(new MethodInvoker(() => { Message3(""); }));
                                    }
                                }
                                lblMessage3.BeginInvoke(new MethodInvoker(() => { Message3("Loading Alias Sizes for " + item.PartNumber); }));
                                lblMessage3.BeginInvoke(new MethodInvoker(() => { Message3(""); }));
                                foreach (var Sitem in item.InventorySizes)
                                {
                                    lblMessage3.BeginInvoke(new MethodInvoker(() => { Message3("Checking Alias Inventory Size Item - " + Sitem.Itemcode + "-" + Sitem.Size); }));
                                    if (!Sync.IsInventorySizeInDB(BranchConnectionString, Sitem.Itemcode, Sitem.Size))
                                    {
                                        lblMessage3.BeginInvoke(new MethodInvoker(() => { Message3("Adding Alias Inventory Size Item - " + Sitem.Itemcode + "-" + Sitem.Size); }));
                                        Sync.InsertInventoryAliasSizeItem(BranchConnectionString, Sitem);
                                        lblMessage3.BeginInvoke(new MethodInvoker(() => { Message3(""); }));
                                    }
                                }
                            }
                        }

                        ItemsDone++;
                        // The lambda reads the field ItemsDone when the UI thread runs it, not when it is
                        // queued, so the bar and counter can show a later count than the item just
                        // finished.
                        pgbProgress.BeginInvoke(new MethodInvoker(() => { PBValue(ItemsDone); }));
                        lblCount.BeginInvoke(new MethodInvoker(() => { Counter(ItemsDone.ToString() + " of " + TotRecords.ToString()); }));
                    }
                }
                catch (Exception ex)
                {
                    // An exception from any sync call stops the loop. Items already sent stay at
                    // the master, later items are skipped, and the worker still finishes normally.
                    XtraMessageBox.Show(ex.Message.ToString(), "Item Merge", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                // _total is 0 on every path, so the worker's Result is always 0.
                return _total;
            }
        }

        /// <summary>
        /// Runs on the UI thread after Prepare returns. The completion text is set even when
        /// Prepare stopped early, because that exception was caught inside the worker and e.Error
        /// stays null.
        /// </summary>
        private void bgwPrepare_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            btnSyncToMaster.Enabled = true;
            lblMessage.Text = "Completed Synchronizing Database";
            this.bgwPrepare.Dispose();
        }

        /// <summary>
        /// Only a Yes answer starts a run. The IsBusy check and the disabled button both keep a
        /// second run from starting while one is active, and bgwPrepare_RunWorkerCompleted enables
        /// the button again.
        /// </summary>
        private void btnSyncToMaster_Click(object sender, EventArgs e)
        {
            DialogResult Result = XtraMessageBox.Show("Continue to synchronise Inventory, Cost and Selling to Master Branch?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
            if (Result == DialogResult.Yes)
            {
                if (!bgwPrepare.IsBusy)
                {
                    btnSyncToMaster.Enabled = false;
                    // Empties the bar before the worker sets a new Maximum, so a repeat run starts
                    // from zero.
                    pgbProgress.EditValue = 0;
                    bgwPrepare.RunWorkerAsync();
                }
            }
        }

        #endregion Methods
    }
}
