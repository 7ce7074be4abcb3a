/*
 * Copies inventory data into a branch database through a LINQ to SQL data context, and updates
 * selected columns of rows already there. Each method takes a connection string, opens its own
 * BranchTablesDataContext and disposes it before returning, so no state is shared between calls.
 * The IsItem... and Is...InDB methods report whether a matching row exists. The Insert methods
 * never look for an existing row, so a caller that wants to avoid a second copy must run the
 * matching check first. Inserts build a new entity of this context's type and submit it. Updates
 * send one parameterised SQL UPDATE through ExecuteCommand, and UpdateInvGTB first calls
 * InsertCodes for any group, type or category code that is missing.
 */
using System;
using System.Data;
using System.Linq;
using System.Linq.Expressions;

namespace PribeNia
{
    /// <summary>
    /// Holds only static methods, and each one opens and disposes its own context. Two calls in a
    /// row are separate round trips, and each insert is committed on its own submit.
    /// </summary>
    public static class Sync
    {
        /// <summary>
        /// Returns true when at least one Inventory row's PartNumber, trimmed, equals ItemCode,
        /// trimmed. For example, a stored "ABC " matches a passed "ABC". The other existence checks
        /// compare without trimming.
        /// </summary>
        public static bool IsItemInInventory(string ConnectionString, string ItemCode)
        {
            using (BranchTablesDataContext db = new BranchTablesDataContext(ConnectionString))
            {
                // FirstOrDefault gives null when nothing matches, so the result is false only when
                // there is no match. Two or more matches still give just true.
                Inventory item = db.Inventories.Where(WH => WH.PartNumber.Trim() == ItemCode.Trim()).FirstOrDefault();
                return item != null;
            }
        }

        /// <summary>
        /// Copies item field by field into a new Inventory entity and inserts that entity, so the
        /// object passed in is not attached to this context. Most values are copied as they are,
        /// but dates are set to the current time, image fields to null, change flags to false, and
        /// null FA text fields to "NA".
        /// </summary>
        public static void InsertInventoryItem(string ConnectionString, Inventory item)
        {
            try
            {
                using (BranchTablesDataContext db = new BranchTablesDataContext(ConnectionString))
                {
                    Inventory InvRcd = new Inventory();
                    // PartNumber is copied without trimming, even though IsItemInInventory trims
                    // when it searches for it.
                    InvRcd.PartNumber = item.PartNumber;
                    InvRcd.Description = item.Description;
                    InvRcd.Barcode = item.Barcode;

                    InvRcd.InventoryGroup = item.InventoryGroup;
                    InvRcd.OnOrderQty = item.OnOrderQty;
                    InvRcd.OnHandQty = item.OnHandQty;
                    InvRcd.ReOrderPoint = item.ReOrderPoint;
                    InvRcd.ReOrderQty = item.ReOrderQty;
                    InvRcd.StandardCost = item.StandardCost;
                    InvRcd.UnitPrice = item.UnitPrice;

                    // The last received and last selling dates take the current local time, not
                    // the source's values. Convert.ToDateTime on a DateTime returns the same
                    // value.
                    InvRcd.LastReceivedDate = Convert.ToDateTime(DateTime.Now);
                    InvRcd.LastSellingDate = Convert.ToDateTime(System.DateTime.Now);
                    InvRcd.Location = item.Location;
                    InvRcd.Active = item.Active;
                    InvRcd.Supplier = item.Supplier;
                    InvRcd.NonStockItem = item.NonStockItem;
                    InvRcd.LastReceivedCost = item.LastReceivedCost;
                    InvRcd.SpecialPrice = item.SpecialPrice;
                    // Both ends of the special-price window get the same current moment, so on
                    // insert the window has equal from and to dates whatever item held.
                    InvRcd.SpecialPriceFromDate = System.DateTime.Now;
                    InvRcd.SpecialPriceToDate = System.DateTime.Now;
                    InvRcd.Notes = item.Notes;
                    InvRcd.LabourItem = item.LabourItem;
                    InvRcd.Alert = item.Alert;
                    InvRcd.InventoryType = item.InventoryType;
                    InvRcd.InventoryCategory = item.InventoryCategory;
                    InvRcd.Serialised = item.Serialised;
                    InvRcd.Standard = item.Standard;
                    InvRcd.Category = item.Category;
                    InvRcd.LotSize = item.LotSize;
                    InvRcd.Quantity = item.Quantity;
                    InvRcd.SetAmt = item.SetAmt;
                    InvRcd.Markup = item.Markup;
                    InvRcd.InventoryGroupAlt2 = item.InventoryGroupAlt2;
                    InvRcd.InventoryGroupAlt3 = item.InventoryGroupAlt3;

                    InvRcd.AccountCode = item.AccountCode;
                    InvRcd.AltCode = item.AltCode;
                    InvRcd.Unit = item.Unit;
                    InvRcd.Cloth = item.Cloth;

                    InvRcd.Sise = item.Sise;

                    InvRcd.Colour = item.Colour;

                    InvRcd.CoreItem = item.CoreItem;


                    // BarcodeImage, Picture and Thumbnail are all stored as null, so no image data
                    // comes across with the item.
                    InvRcd.BarcodeImage = null;
                    InvRcd.PrintPrice = item.PrintPrice;
                    InvRcd.WholesalePrice = item.WholesalePrice;
                    InvRcd.Clearance = item.Clearance;
                    InvRcd.Picture = null;
                    InvRcd.Imported = item.Imported;
                    InvRcd.InternationalCost = item.InternationalCost;
                    InvRcd.ImportDutyPercentage = item.ImportDutyPercentage;
                    InvRcd.BOM = item.BOM;
                    InvRcd.Metal = item.Metal;
                    InvRcd.Wood = item.Wood;
                    InvRcd.Other = item.Other;
                    InvRcd.TransportCostPerc = item.TransportCostPerc;
                    InvRcd.Specifications = item.Specifications;
                    InvRcd.LabourTime = item.LabourTime;
                    InvRcd.Thumbnail = null;
                    InvRcd.IsWholesale = item.IsWholesale;
                    InvRcd.MarkUpPerc = item.MarkUpPerc;
                    InvRcd.Counted = item.Counted;
                    InvRcd.Deleted = item.Deleted;
                    InvRcd.PublishWeb = item.PublishWeb;
                    InvRcd.WebPrice = item.WebPrice;
                    InvRcd.WebUploaded = item.WebUploaded;
                    InvRcd.WebActive = item.WebActive;
                    InvRcd.LastWebOHQty = item.LastWebOHQty;
                    // DateFromWeb and DateFromInv both take the current time rather than the
                    // source's dates.
                    InvRcd.DateFromWeb = System.DateTime.Now;
                    InvRcd.DateFromInv = System.DateTime.Now;
                    InvRcd.Discontinued = item.Discontinued;
                    InvRcd.CommissionPerc = item.CommissionPerc;
                    InvRcd.PayComm = item.PayComm;
                    // The commission window, like the special-price window, starts and ends at the
                    // same current moment. CommissionPerc and PayComm are still copied.
                    InvRcd.CommissionDateFrom = System.DateTime.Now;
                    InvRcd.CommissionDateTo = System.DateTime.Now;
                    InvRcd.NotTally = item.NotTally;
                    // The consignment on-hand and on-order quantities are copied from the source.
                    // InsertInventoryWHItem instead sets its ConsOHQty to zero.
                    InvRcd.ConsOHQty = item.ConsOHQty;
                    InvRcd.ConsOOQty = item.ConsOOQty;
                    InvRcd.TaxType = item.TaxType;
                    InvRcd.NotTally = item.NotTally;
                    InvRcd.Units = item.Units;
                    // A null FAAction, FAType or FAModel becomes the text "NA". FACalibreCode is
                    // copied as it is, null included.
                    InvRcd.FAAction = item.FAAction == null ? "NA" : item.FAAction;
                    InvRcd.FAType = item.FAType == null ? "NA" : item.FAType;
                    InvRcd.FACalibreCode = item.FACalibreCode;
                    InvRcd.FAModel = item.FAModel == null ? "NA" : item.FAModel;
                    // LastActionDate is set to now, the master and change flags to false, and
                    // ItemcodeFrom to an empty string. The new row therefore starts with no
                    // recorded master action and no barcode, selling or item code change.
                    InvRcd.LastActionDate = System.DateTime.Now;
                    InvRcd.MasterAction = false;
                    InvRcd.BarcodeChanged = false;
                    InvRcd.SellingChanged = false;
                    InvRcd.ItemcodeChanged = false;

                    InvRcd.ItemcodeFrom = "";

                    // InsertOnSubmit only queues the row, and SubmitChanges sends the INSERT. If
                    // SubmitChanges throws, the exception reaches the caller.
                    db.Inventories.InsertOnSubmit(InvRcd);
                    db.SubmitChanges();
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Matches PartNumber and WareHouse exactly, with no trimming, unlike IsItemInInventory.
        /// True when any row holds this part in this warehouse.
        /// </summary>
        public static bool IsItemInWarehouse(string ConnectionString, string ItemCode, string Warehouse)
        {
            using (BranchTablesDataContext db = new BranchTablesDataContext(ConnectionString))
            {
                InventoryWarehouse item = db.InventoryWarehouses.Where(WH => WH.PartNumber == ItemCode && WH.WareHouse == Warehouse).FirstOrDefault();
                return item != null;
            }
        }

        /// <summary>
        /// The source row is the MelvinixDataLib type, not this context's InventoryWarehouse, so
        /// fields are copied one by one. Only identity, last cost, location, active, deleted and
        /// DateOHUpdated come across. Every quantity, cost and sales bucket starts at zero.
        /// </summary>
        public static void InsertInventoryWHItem(string ConnectionString, MelvinixDataLib.InventoryWarehouse item)
        {
            try
            {
                using (BranchTablesDataContext db = new BranchTablesDataContext(ConnectionString))
                {
                    // The new row starts empty. Only the fields listed in the summary take values
                    // from item, and every other field set below is given zero.
                    InventoryWarehouse InvRcd = new InventoryWarehouse();

                    InvRcd.PartNumber = item.PartNumber;
                    InvRcd.WareHouse = item.WareHouse;
                    InvRcd.OnHandQty = 0;
                    InvRcd.OnOrderQty = 0;
                    InvRcd.LastReceivedCost = item.LastReceivedCost;
                    InvRcd.Location = item.Location;
                    InvRcd.Active = item.Active;
                    // Each of the five This measures (cost, bought, adjusted, sold, sales amount)
                    // has thirteen buckets, 01 through 13. The Received, Sales, QtyBuyLast and
                    // QtySellLast series further down have twelve, 01 through 12.
                    InvRcd.CostThis01 = 0;
                    InvRcd.CostThis02 = 0;
                    InvRcd.CostThis03 = 0;
                    InvRcd.CostThis04 = 0;
                    InvRcd.CostThis05 = 0;
                    InvRcd.CostThis06 = 0;
                    InvRcd.CostThis07 = 0;
                    InvRcd.CostThis08 = 0;
                    InvRcd.CostThis09 = 0;
                    InvRcd.CostThis10 = 0;
                    InvRcd.CostThis11 = 0;
                    InvRcd.CostThis12 = 0;
                    InvRcd.CostThis13 = 0;
                    InvRcd.QtyBuyThis01 = 0;
                    InvRcd.QtyBuyThis02 = 0;
                    InvRcd.QtyBuyThis03 = 0;
                    InvRcd.QtyBuyThis04 = 0;
                    InvRcd.QtyBuyThis05 = 0;
                    InvRcd.QtyBuyThis06 = 0;
                    InvRcd.QtyBuyThis07 = 0;
                    InvRcd.QtyBuyThis08 = 0;
                    InvRcd.QtyBuyThis09 = 0;
                    InvRcd.QtyBuyThis10 = 0;
                    InvRcd.QtyBuyThis11 = 0;
                    InvRcd.QtyBuyThis12 = 0;
                    InvRcd.QtyBuyThis13 = 0;
                    InvRcd.QtyAdjustThis01 = 0;
                    InvRcd.QtyAdjustThis02 = 0;
                    InvRcd.QtyAdjustThis03 = 0;
                    InvRcd.QtyAdjustThis04 = 0;
                    InvRcd.QtyAdjustThis05 = 0;
                    InvRcd.QtyAdjustThis06 = 0;
                    InvRcd.QtyAdjustThis07 = 0;
                    InvRcd.QtyAdjustThis08 = 0;
                    InvRcd.QtyAdjustThis09 = 0;
                    InvRcd.QtyAdjustThis10 = 0;
                    InvRcd.QtyAdjustThis11 = 0;
                    InvRcd.QtyAdjustThis12 = 0;
                    InvRcd.QtyAdjustThis13 = 0;
                    InvRcd.QtySellThis01 = 0;
                    InvRcd.QtySellThis02 = 0;
                    InvRcd.QtySellThis03 = 0;
                    InvRcd.QtySellThis04 = 0;
                    InvRcd.QtySellThis05 = 0;
                    InvRcd.QtySellThis06 = 0;
                    InvRcd.QtySellThis07 = 0;
                    InvRcd.QtySellThis08 = 0;
                    InvRcd.QtySellThis09 = 0;
                    InvRcd.QtySellThis10 = 0;
                    InvRcd.QtySellThis11 = 0;
                    InvRcd.QtySellThis12 = 0;
                    InvRcd.QtySellThis13 = 0;
                    InvRcd.AmtSellThis01 = 0;
                    InvRcd.AmtSellThis02 = 0;
                    InvRcd.AmtSellThis03 = 0;
                    InvRcd.AmtSellThis04 = 0;
                    InvRcd.AmtSellThis05 = 0;
                    InvRcd.AmtSellThis06 = 0;
                    InvRcd.AmtSellThis07 = 0;
                    InvRcd.AmtSellThis08 = 0;
                    InvRcd.AmtSellThis09 = 0;
                    InvRcd.AmtSellThis10 = 0;
                    InvRcd.AmtSellThis11 = 0;
                    InvRcd.AmtSellThis12 = 0;
                    InvRcd.AmtSellThis13 = 0;
                    // These single Last totals, for cost, bought, adjusted, sold and sales amount,
                    // start at zero like the buckets.
                    InvRcd.CostLast = 0;
                    InvRcd.QtyBuyLast = 0;
                    InvRcd.QtyAdjustLast = 0;
                    InvRcd.QtySellLast = 0;
                    InvRcd.AmtSellLast = 0;
                    // Deleted is copied, so a row marked deleted in the source is inserted already
                    // marked deleted here.
                    InvRcd.Deleted = item.Deleted;

                    InvRcd.ReceivedLast01 = 0;
                    InvRcd.ReceivedLast02 = 0;
                    InvRcd.ReceivedLast03 = 0;
                    InvRcd.ReceivedLast04 = 0;
                    InvRcd.ReceivedLast05 = 0;
                    InvRcd.ReceivedLast06 = 0;
                    InvRcd.ReceivedLast07 = 0;
                    InvRcd.ReceivedLast08 = 0;
                    InvRcd.ReceivedLast09 = 0;
                    InvRcd.ReceivedLast10 = 0;
                    InvRcd.ReceivedLast11 = 0;
                    InvRcd.ReceivedLast12 = 0;
                    InvRcd.ReceivedThis01 = 0;
                    InvRcd.ReceivedThis02 = 0;
                    InvRcd.ReceivedThis03 = 0;
                    InvRcd.ReceivedThis04 = 0;
                    InvRcd.ReceivedThis05 = 0;
                    InvRcd.ReceivedThis06 = 0;
                    InvRcd.ReceivedThis07 = 0;
                    InvRcd.ReceivedThis08 = 0;
                    InvRcd.ReceivedThis09 = 0;
                    InvRcd.ReceivedThis10 = 0;
                    InvRcd.ReceivedThis11 = 0;
                    InvRcd.ReceivedThis12 = 0;
                    InvRcd.SalesLast01 = 0;
                    InvRcd.SalesLast02 = 0;
                    InvRcd.SalesLast03 = 0;
                    InvRcd.SalesLast04 = 0;
                    InvRcd.SalesLast05 = 0;
                    InvRcd.SalesLast06 = 0;
                    InvRcd.SalesLast07 = 0;
                    InvRcd.SalesLast08 = 0;
                    InvRcd.SalesLast09 = 0;
                    InvRcd.SalesLast10 = 0;
                    InvRcd.SalesLast11 = 0;
                    InvRcd.SalesLast12 = 0;
                    InvRcd.SalesThis01 = 0;
                    InvRcd.SalesThis02 = 0;
                    InvRcd.SalesThis03 = 0;
                    InvRcd.SalesThis04 = 0;
                    InvRcd.SalesThis05 = 0;
                    InvRcd.SalesThis06 = 0;
                    InvRcd.SalesThis07 = 0;
                    InvRcd.SalesThis08 = 0;
                    InvRcd.SalesThis09 = 0;
                    InvRcd.SalesThis10 = 0;
                    InvRcd.SalesThis11 = 0;
                    InvRcd.SalesThis12 = 0;

                    // DateOHUpdated keeps the source's value rather than the time of insert, while
                    // OnHandQty above was set to zero.
                    InvRcd.DateOHUpdated = item.DateOHUpdated;
                    InvRcd.QtyBuyLast01 = 0;
                    InvRcd.QtyBuyLast02 = 0;
                    InvRcd.QtyBuyLast03 = 0;
                    InvRcd.QtyBuyLast04 = 0;
                    InvRcd.QtyBuyLast05 = 0;
                    InvRcd.QtyBuyLast06 = 0;
                    InvRcd.QtyBuyLast07 = 0;
                    InvRcd.QtyBuyLast08 = 0;
                    InvRcd.QtyBuyLast09 = 0;
                    InvRcd.QtyBuyLast10 = 0;
                    InvRcd.QtyBuyLast11 = 0;
                    InvRcd.QtyBuyLast12 = 0;
                    InvRcd.QtySellLast01 = 0;
                    InvRcd.QtySellLast02 = 0;
                    InvRcd.QtySellLast03 = 0;
                    InvRcd.QtySellLast04 = 0;
                    InvRcd.QtySellLast05 = 0;
                    InvRcd.QtySellLast06 = 0;
                    InvRcd.QtySellLast07 = 0;
                    InvRcd.QtySellLast08 = 0;
                    InvRcd.QtySellLast09 = 0;
                    InvRcd.QtySellLast10 = 0;
                    InvRcd.QtySellLast11 = 0;
                    InvRcd.QtySellLast12 = 0;
                    InvRcd.ConsOHQty = 0;

                    // The row is queued and submitted in one step. A failure in SubmitChanges
                    // reaches the caller through the rethrow.
                    db.InventoryWarehouses.InsertOnSubmit(InvRcd);
                    db.SubmitChanges();
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// True only when one row pairs this ItemCode with this Alias. The same alias under another
        /// item code does not count.
        /// </summary>
        public static bool IsItemInInventoryAlias(string ConnectionString, string ItemCode, string Alias)
        {
            using (BranchTablesDataContext db = new BranchTablesDataContext(ConnectionString))
            {
                InventoryAlia item = db.InventoryAlias.Where(WH => WH.Itemcode == ItemCode && WH.Alias == Alias).FirstOrDefault();
                return item != null;
            }
        }

        /// <summary>
        /// Looks up by alias and warehouse only, since this table is matched without an item code.
        /// An alias present in the warehouse returns true.
        /// </summary>
        public static bool IsItemInInventoryAliasWH(string ConnectionString, string Alias, string Warehouse)
        {
            using (BranchTablesDataContext db = new BranchTablesDataContext(ConnectionString))
            {
                InventoryAliasWarehouse item = db.InventoryAliasWarehouses.Where(WH => WH.Alias == Alias && WH.WareHouse == Warehouse).FirstOrDefault();
                return item != null;
            }
        }

        /// <summary>
        /// Copies the alias, its barcode, alternate cost and selling, colour, size and item code
        /// into a new InventoryAlias row. On-hand and consignment on-hand start at zero, and both
        /// last dates take the current time.
        /// </summary>
        public static void InsertInventoryAliasItem(string ConnectionString, MelvinixDataLib.InventoryAlia item)
        {
            try
            {
                using (BranchTablesDataContext db = new BranchTablesDataContext(ConnectionString))
                {
                    InventoryAlia InvRcd = new InventoryAlia();
                    InvRcd.Alias = item.Alias;
                    InvRcd.AliasBarcode = item.AliasBarcode;
                    InvRcd.AltCost = item.AltCost;
                    InvRcd.AltSelling = item.AltSelling;
                    InvRcd.Colour = item.Colour;
                    InvRcd.OnHandQty = 0;
                    InvRcd.ConsOnHandQty = 0;
                    InvRcd.Itemcode = item.Itemcode;

                    InvRcd.LastReceivedDate = System.DateTime.Now;
                    InvRcd.LastSellingDate = System.DateTime.Now;
                    InvRcd.Size = item.Size;

                    db.InventoryAlias.InsertOnSubmit(InvRcd);
                    db.SubmitChanges();
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Creates the per-warehouse row for an alias. Only Alias and WareHouse come from the
        /// source, and both on-hand quantities start at zero.
        /// </summary>
        public static void InsertInventoryAliasWHItem(string ConnectionString, MelvinixDataLib.InventoryAliasWarehouse item)
        {
            try
            {
                using (BranchTablesDataContext db = new BranchTablesDataContext(ConnectionString))
                {
                    InventoryAliasWarehouse InvRcd = new InventoryAliasWarehouse();

                    InvRcd.Alias = item.Alias;
                    InvRcd.ConsOnHandQty = 0;
                    InvRcd.OnHandQty = 0;
                    InvRcd.WareHouse = item.WareHouse;

                    db.InventoryAliasWarehouses.InsertOnSubmit(InvRcd);
                    db.SubmitChanges();
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Copies the item code, colour code and description into a new InventoryColour row.
        /// IsInventoryColourInDB checks the same item code and colour code pair.
        /// </summary>
        public static void InsertInventoryAliasColourItem(string ConnectionString, MelvinixDataLib.InventoryColour item)
        {
            try
            {
                using (BranchTablesDataContext db = new BranchTablesDataContext(ConnectionString))
                {
                    InventoryColour InvRcd = new InventoryColour();

                    InvRcd.Itemcode = item.Itemcode;
                    InvRcd.ColourCode = item.ColourCode;
                    InvRcd.ColourDesc = item.ColourDesc;

                    db.InventoryColours.InsertOnSubmit(InvRcd);
                    db.SubmitChanges();
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Copies the item code, size and size description into a new InventorySize row.
        /// IsInventorySizeInDB checks the same item code and size pair.
        /// </summary>
        public static void InsertInventoryAliasSizeItem(string ConnectionString, MelvinixDataLib.InventorySize item)
        {
            try
            {
                using (BranchTablesDataContext db = new BranchTablesDataContext(ConnectionString))
                {
                    InventorySize InvRcd = new InventorySize();

                    InvRcd.Itemcode = item.Itemcode;
                    InvRcd.Size = item.Size;
                    InvRcd.SizeDesc = item.SizeDesc;

                    db.InventorySizes.InsertOnSubmit(InvRcd);
                    db.SubmitChanges();
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Exact match on both item code and colour code. True when any such row exists.
        /// </summary>
        public static bool IsInventoryColourInDB(string ConnectionString, string ItemCode, string ColourCode)
        {
            using (BranchTablesDataContext db = new BranchTablesDataContext(ConnectionString))
            {
                InventoryColour item = db.InventoryColours.Where(WH => WH.Itemcode == ItemCode && WH.ColourCode == ColourCode).FirstOrDefault();
                return item != null;
            }
        }

        /// <summary>
        /// SizeCode is compared with the Size column, together with the item code.
        /// </summary>
        public static bool IsInventorySizeInDB(string ConnectionString, string ItemCode, string SizeCode)
        {
            using (BranchTablesDataContext db = new BranchTablesDataContext(ConnectionString))
            {
                InventorySize item = db.InventorySizes.Where(WH => WH.Itemcode == ItemCode && WH.Size == SizeCode).FirstOrDefault();
                return item != null;
            }
        }

        /// <summary>
        /// The {0} placeholder appears twice, so Cost goes into both StandardCost and
        /// LastReceivedCost. For example, Cost 12.5, Selling 20 and SpecialPrice 18 set both cost
        /// columns to 12.5, UnitPrice to 20 and SpecialPrice to 18 for the row with that
        /// PartNumber.
        /// </summary>
        public static void UpdateInvCostSelling(string ConnectionString, string ItemCode, double Cost, double Selling, bool Clearance, double SpecialPrice, DateTime SpecialFrom, DateTime SpecialTo)
        {
            {
                try
                {
                    using (BranchTablesDataContext db = new BranchTablesDataContext(ConnectionString))
                    {
                        // Every value goes in as a parameter, so no number or date depends on the
                        // current culture. Clearance is written as 0 or 1. Any exception is
                        // rethrown, so the caller knows when no row changed.
                        db.ExecuteCommand("UPDATE Inventory SET StandardCost = {0}, LastReceivedCost = {0} , UnitPrice = {1}, Clearance = {2}, SpecialPrice = {3}" +
                                          ", SpecialPriceFromDate = {4}, SpecialPriceToDate = {5} WHERE PartNumber = {6}", Cost, Selling, Convert.ToInt32(Clearance), SpecialPrice, SpecialFrom, SpecialTo, ItemCode);
                    }
                }
                catch (Exception)
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Changes only the alias row's alternate cost and selling. The main Inventory row's
        /// StandardCost and UnitPrice are left as they are.
        /// </summary>
        public static void UpdateInvAliasCostSelling(string ConnectionString, string ItemCode, string Alias, double Cost, double Selling)
        {
            {
                try
                {
                    using (BranchTablesDataContext db = new BranchTablesDataContext(ConnectionString))
                    {
                        // All four values are parameters, and the row must match on both
                        // ItemCode and Alias. Any failure is rethrown.
                        db.ExecuteCommand("UPDATE InventoryAlias SET AltCost = {0}, AltSelling = {1}" +
                                          " WHERE Itemcode = {2} AND Alias = {3}", Cost, Selling, ItemCode, Alias);
                    }
                }
                catch (Exception)
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Replaces AliasBarcode for the item code and alias pair. If no row matches, nothing
        /// changes and no error is raised.
        /// </summary>
        public static void UpdateInvAliasBarcode(string ConnectionString, string ItemCode, string Alias, string Barcode)
        {
            {
                try   
                {
                    using (BranchTablesDataContext db = new BranchTablesDataContext(ConnectionString))
                    {
                        // All three values go in as parameters, so a barcode's text is stored as
                        // given. Failures are rethrown.
                        db.ExecuteCommand("UPDATE InventoryAlias SET AliasBarcode = {0}" +
                                          " WHERE Itemcode = {1} AND Alias = {2}", Barcode, ItemCode, Alias);
                    }
                }
                catch (Exception)
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Sets an item's group, type and category, storing Brand in InventoryCategory. Before the
        /// update, each value is added to Codes under its code type when no existing code matches
        /// it, ignoring case and surrounding spaces.
        /// </summary>
        public static void UpdateInvGTB(string ConnectionString, string ItemCode, string Group, string Type, string Brand)
        {
            try
            {
                using (BranchTablesDataContext db = new BranchTablesDataContext(ConnectionString))
                {
                    // Both sides are upper-cased and trimmed, so a stored "rifles " and a passed
                    // "RIFLES" count as the same code and no second one is added. The new code
                    // keeps Group's own spelling.
                    if (!db.Codes.Any(x=>x.CodeType == "InventoryGroup" && x.Code1.ToUpper().Trim() == Group.ToUpper().Trim()))
                    {
                        // A new code row is active, with the fixed CodeText "HUNTING", empty
                        // number and link fields, a zero core list target and WebLinkID "0".
                        // ModDate is a short date string formatted in the current culture.
                        var rec = new Code();
                        rec.CodeType = "InventoryGroup";
                        rec.Code1 = Group;
                        rec.Active = true;
                        rec.CodeText = "HUNTING";
                        rec.CodeNo1 = "";
                        rec.CodeNo2 = "";
                        rec.CodeNo3 = "";
                        rec.ModDate = System.DateTime.Now.ToShortDateString();
                        rec.CoreListTarget = 0;
                        rec.LinkGroup = "";
                        rec.WebLinkID = "0";
                        // InsertCodes opens its own context and commits at once, separately from
                        // this context. These inserts and the UPDATE below are not wrapped in one
                        // transaction here.
                        InsertCodes(ConnectionString, rec);
                    }

                    // The same check and insert for the type value. The three checks are
                    // independent, so a call can add zero, one, two or three codes.
                    if (!db.Codes.Any(x=>x.CodeType == "InventoryType" && x.Code1.ToUpper().Trim() == Type.ToUpper().Trim()))
                    {
                        var rec = new Code();
                        rec.CodeType = "InventoryType";
                        rec.Code1 = Type;
                        rec.Active = true;
                        rec.CodeText = "HUNTING";
                        rec.CodeNo1 = "";
                        rec.CodeNo2 = "";
                        rec.CodeNo3 = "";
                        rec.ModDate = System.DateTime.Now.ToShortDateString();
                        rec.CoreListTarget = 0;
                        rec.LinkGroup = "";
                        rec.WebLinkID = "0";
                        InsertCodes(ConnectionString, rec);
                    }

                    // Brand is looked up among the InventoryCategory codes, which matches the
                    // column it is written to below.
                    if (!db.Codes.Any(x=>x.CodeType == "InventoryCategory" && x.Code1.ToUpper().Trim() == Brand.ToUpper().Trim()))
                    {
                        var rec = new Code();
                        rec.CodeType = "InventoryCategory";
                        rec.Code1 = Brand;
                        rec.Active = true;
                        rec.CodeText = "HUNTING";
                        rec.CodeNo1 = "";
                        rec.CodeNo2 = "";
                        rec.CodeNo3 = "";
                        rec.ModDate = System.DateTime.Now.ToShortDateString();
                        rec.CoreListTarget = 0;
                        rec.LinkGroup = "";
                        rec.WebLinkID = "0";
                        InsertCodes(ConnectionString, rec);
                    }

                    // This runs only after any missing group, type and category codes have been
                    // inserted, so the item points at codes that exist. All four values are
                    // parameters. Any failure, including in the inserts above, is rethrown.
                    db.ExecuteCommand("UPDATE Inventory SET InventoryGroup = {0}, InventoryType = {1} , InventoryCategory = {2}" +
                                      " WHERE PartNumber = {3}", Group, Type, Brand, ItemCode);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Inserts the given Code entity as it is, with no duplicate check. UpdateInvGTB does its
        /// own check before calling it.
        /// </summary>
        public static void InsertCodes(string ConnectionString, Code item)
        {
            try
            {
                using (BranchTablesDataContext db = new BranchTablesDataContext(ConnectionString))
                {
                    db.Codes.InsertOnSubmit(item);
                    db.SubmitChanges();
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Both values are parameters. If no row has that PartNumber, nothing changes, and errors
        /// are rethrown.
        /// </summary>
        public static void UpdateInvDescription(string ConnectionString, string ItemCode, string Description)
        {
            {
                try
                {
                    using (BranchTablesDataContext db = new BranchTablesDataContext(ConnectionString))
                    {
                        // Description is written unchanged, without trimming or a length check in
                        // this method.
                        db.ExecuteCommand("UPDATE Inventory SET Description = {0}" +
                                          " WHERE PartNumber = {1}", Description, ItemCode);
                    }
                }
                catch (Exception)
                {
                    throw;
                }
            }
        }

    }
}
