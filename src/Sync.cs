/*
 * Copies stock rows into a branch database reached through a connection string, with each method
 * using its own LINQ to SQL data context. The Is... methods report whether a matching row exists.
 * The Insert... methods build a fresh entity from a source entity, reset dates and some
 * quantities, and submit it at once. None of the inserts checks for an existing row, so the
 * matching Is... check is the only thing that keeps duplicates out. The Update... methods send
 * parameterised UPDATE statements, and UpdateInvGTB first adds any missing group, type or category
 * code through InsertCodes.
 */
using MelvinixDataLib;
using System;
using System.Data.Linq.Mapping;
using System.Data.Linq;
using System.Linq;
using System.Drawing;

namespace PribeNia
{
    /// <summary>
    /// Stateless helpers: every method opens and disposes its own context, so no change tracking or
    /// transaction spans two calls and each insert or update is committed on its own.
    /// </summary>
    public static class Sync
    {
        /// <summary>
        /// Returns true when at least one Inventory row's part number matches ItemCode after both
        /// are trimmed. This is the only check here that trims its input.
        /// </summary>
        public static bool IsItemInInventory(string ConnectionString, string ItemCode)
        {
            using (BranchTablesDataContext hoControl = new BranchTablesDataContext(ConnectionString))
            {
                // Trimming both sides means a stored "AB12 " matches a passed "AB12".
                // FirstOrDefault fetches at most one row and gives null when nothing matches.
                Inventory wsCheck = (from WH in hoControl.Inventories
                                where WH.PartNumber.Trim() == ItemCode.Trim()
                                select WH).FirstOrDefault();

                if (wsCheck == null)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }

        }

        /// <summary>
        /// Inserts a new Inventory row copied from item without attaching item itself, so item may
        /// come from another branch's context. OnHandQty and OnOrderQty are copied as given, unlike
        /// the warehouse and alias inserts, which start their quantities at zero.
        /// </summary>
        public static void InsertInventoryItem(string ConnectionString, Inventory item)
        {
            try
            {
                using (BranchTablesDataContext hoControl = new BranchTablesDataContext(ConnectionString))
                {
                    // The braces that follow form a plain block, not an initializer. Every field
                    // is set on newItem before the single SubmitChanges.
                    Inventory newItem = new Inventory();
                    {
                        newItem.PartNumber = item.PartNumber; 
                        newItem.Description = item.Description; 
                        newItem.Barcode = item.Barcode; 
                        newItem.InventoryGroup = item.InventoryGroup; 
                        newItem.OnOrderQty = item.OnOrderQty; 
                        newItem.OnHandQty = item.OnHandQty; 
                        newItem.ReOrderPoint = item.ReOrderPoint; 
                        newItem.ReOrderQty = item.ReOrderQty; 
                        newItem.StandardCost = item.StandardCost; 
                        newItem.UnitPrice = item.UnitPrice; 
                        // The receipt date is stamped with the current time. The last selling date
                        // is set to a fixed early date rather than copied from the source.
                        newItem.LastReceivedDate = System.DateTime.Now; 
                        newItem.LastSellingDate = new DateTime(2000, 1, 1); 
                        newItem.Location = item.Location; 
                        newItem.Active = item.Active; 
                        newItem.Supplier = item.Supplier; 
                        newItem.NonStockItem = item.NonStockItem; 
                        newItem.LastReceivedCost = item.LastReceivedCost; 
                        newItem.SpecialPrice = item.SpecialPrice; 
                        // The special price window starts and ends now, so the source's special
                        // dates are not carried over. UpdateInvCostSelling can set them later.
                        newItem.SpecialPriceFromDate = System.DateTime.Now; 
                        newItem.SpecialPriceToDate = System.DateTime.Now; 
                        newItem.Notes = item.Notes; 
                        newItem.LabourItem = item.LabourItem; 
                        newItem.Alert = item.Alert; 
                        newItem.InventoryType = item.InventoryType; 
                        newItem.InventoryCategory = item.InventoryCategory; 
                        newItem.Serialised = item.Serialised; 
                        newItem.Standard = item.Standard; 
                        newItem.Category = item.Category; 
                        newItem.LotSize = item.LotSize; 
                        newItem.Quantity = item.Quantity; 
                        newItem.SetAmt = item.SetAmt; 
                        newItem.Markup = item.Markup; 
                        newItem.InventoryGroupAlt2 = item.InventoryGroupAlt2; 
                        newItem.InventoryGroupAlt3 = item.InventoryGroupAlt3; 
                        newItem.AccountCode = item.AccountCode; 
                        newItem.AltCode = item.AltCode; 
                        newItem.Unit = item.Unit; 
                        newItem.Cloth = item.Cloth; 
                        newItem.Sise = item.Sise; 
                        newItem.Colour = item.Colour; 
                        newItem.CoreItem = item.CoreItem; 
                        // Image columns are left null rather than copied, and Picture and
                        // Thumbnail below are handled the same way.
                        newItem.BarcodeImage = null; 
                        newItem.PrintPrice = item.PrintPrice; 
                        newItem.WholesalePrice = item.WholesalePrice; 
                        newItem.Clearance = item.Clearance; 
                        newItem.Picture = null;
                        newItem.Imported = item.Imported;
                        newItem.InternationalCost = item.InternationalCost;
                        newItem.ImportDutyPercentage = item.ImportDutyPercentage;
                        newItem.BOM = item.BOM;
                        newItem.Metal = item.Metal;
                        newItem.Wood = item.Wood;
                        newItem.Other = item.Other;
                        newItem.TransportCostPerc = item.TransportCostPerc;
                        newItem.Specifications = item.Specifications;
                        newItem.LabourTime = item.LabourTime;
                        newItem.Thumbnail = null;
                        newItem.IsWholesale = item.IsWholesale;
                        newItem.MarkUpPerc = item.MarkUpPerc;
                        newItem.Counted = item.Counted;
                        newItem.Deleted = item.Deleted;
                        newItem.PublishWeb = item.PublishWeb;
                        newItem.WebPrice = item.WebPrice;
                        newItem.WebUploaded = item.WebUploaded;
                        newItem.WebActive = item.WebActive;
                        newItem.LastWebOHQty = item.LastWebOHQty;
                        // Web, inventory and commission dates are reset to the current time
                        // instead of copied.
                        newItem.DateFromWeb = System.DateTime.Now;
                        newItem.DateFromInv = System.DateTime.Now;
                        newItem.Discontinued = item.Discontinued;
                        newItem.CommissionPerc = item.CommissionPerc;
                        newItem.PayComm = item.PayComm;
                        newItem.CommissionDateFrom = System.DateTime.Now;
                        newItem.CommissionDateTo = System.DateTime.Now;
                        newItem.NotTally = item.NotTally;
                        newItem.ConsOHQty = item.ConsOHQty;
                        newItem.ConsOOQty = item.ConsOOQty;
                        newItem.TaxType = item.TaxType;
                        newItem.NotTally = item.NotTally;
                        newItem.Units = item.Units;
                        // A null FAAction, FAType or FAModel becomes the text "NA". FACalibreCode
                        // is copied even when it is null.
                        newItem.FAAction = item.FAAction == null ? "NA" : item.FAAction;
                        newItem.FAType = item.FAType == null ? "NA" : item.FAType;

                        newItem.FACalibreCode = item.FACalibreCode;
                        newItem.FAModel = item.FAModel == null ? "NA" : item.FAModel;

                        // The change flags start cleared and ItemcodeFrom starts empty, whatever
                        // the source row holds.
                        newItem.LastActionDate = System.DateTime.Now;
                        newItem.MasterAction = false;
                        newItem.BarcodeChanged = false;
                        newItem.SellingChanged = false;
                        newItem.ItemcodeChanged = false;
                        newItem.ItemcodeFrom = "";

                        // InsertOnSubmit only queues the row. SubmitChanges writes it, so a key
                        // clash or constraint failure surfaces as an exception on that call.
                        hoControl.Inventories.InsertOnSubmit(newItem);
                        hoControl.SubmitChanges();
                    }
                }
            }
            catch (System.Exception ex)
            {
                // The bare throw passes the original exception and its stack trace to the caller.
                throw;
            }
        }

        /// <summary>
        /// Matches part number and warehouse exactly, without the trimming that IsItemInInventory
        /// applies. Returns true when one or more rows match.
        /// </summary>
        public static bool IsItemInWarehouse(string ConnectionString, string ItemCode, string Warehouse)
        {
            using (BranchTablesDataContext hoControl = new BranchTablesDataContext(ConnectionString))
            {
                InventoryWarehouse wsCheck = (from WH in hoControl.InventoryWarehouses
                                      where WH.PartNumber == ItemCode && WH.WareHouse == Warehouse
                                      select WH).FirstOrDefault();

                if (wsCheck == null)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }

        }

        /// <summary>
        /// Copies a warehouse row but starts OnHandQty, OnOrderQty and ConsOHQty at zero, so stock
        /// levels are never carried over from the source. Cost, location, the Active and Deleted
        /// flags and DateOHUpdated are copied.
        /// </summary>
        public static void InsertInventoryWHItem(string ConnectionString, InventoryWarehouse item)
        {
            try
            {
                using (BranchTablesDataContext hoControl = new BranchTablesDataContext(ConnectionString))
                {
                    InventoryWarehouse newItem = new InventoryWarehouse();
                    {
                        newItem.PartNumber = item.PartNumber;
                        newItem.WareHouse = item.WareHouse;
                        newItem.OnHandQty = 0;
                        newItem.OnOrderQty = 0;                       
                        newItem.LastReceivedCost = item.LastReceivedCost;
                        newItem.Location = item.Location;
                        newItem.Active = item.Active;                        
                        newItem.Deleted = item.Deleted;
                        newItem.DateOHUpdated = item.DateOHUpdated;
                        newItem.ConsOHQty = 0;
                       
                        hoControl.InventoryWarehouses.InsertOnSubmit(newItem);
                        hoControl.SubmitChanges();
                    }
                }
            }
            catch (System.Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// True when an alias row exists for this exact item code and alias pair.
        /// </summary>
        public static bool IsItemInInventoryAlias(string ConnectionString, string ItemCode, string Alias)
        {
            using (BranchTablesDataContext hoControl = new BranchTablesDataContext(ConnectionString))
            {
                InventoryAlia wsCheck = (from WH in hoControl.InventoryAlias
                                      where WH.Itemcode == ItemCode && WH.Alias == Alias
                                      select WH).FirstOrDefault();

                if (wsCheck == null)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }

        }

        /// <summary>
        /// Checks for an alias warehouse row keyed only on alias and warehouse; no item code takes
        /// part in the match.
        /// </summary>
        public static bool IsItemInInventoryAliasWH(string ConnectionString, string Alias, string Warehouse)
        {
            using (BranchTablesDataContext hoControl = new BranchTablesDataContext(ConnectionString))
            {
                InventoryAliasWarehouse wsCheck = (from WH in hoControl.InventoryAliasWarehouses
                                      where WH.Alias == Alias && WH.WareHouse == Warehouse
                                      select WH).FirstOrDefault();

                if (wsCheck == null)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }

        }

        /// <summary>
        /// Inserts an alias row with both quantity fields at zero. The receipt date is set to now
        /// and the last selling date to the same fixed early date used for Inventory. Barcode,
        /// AltCost, AltSelling, colour and size are copied.
        /// </summary>
        public static void InsertInventoryAliasItem(string ConnectionString, InventoryAlia item)
        {
            try
            {
                using (BranchTablesDataContext hoControl = new BranchTablesDataContext(ConnectionString))
                {
                    InventoryAlia newItem = new InventoryAlia();
                    {
                        newItem.Alias = item.Alias;
                        newItem.AliasBarcode = item.AliasBarcode;
                        newItem.AltCost = item.AltCost;
                        newItem.AltSelling = item.AltSelling;
                        newItem.Colour = item.Colour;
                        newItem.OnHandQty = Convert.ToDouble(0);
                        newItem.ConsOnHandQty = Convert.ToDouble(0);
                        newItem.Itemcode = item.Itemcode;
                        newItem.LastReceivedDate = DateTime.Now;
                        newItem.LastSellingDate = new DateTime(2000, 1, 1);
                        newItem.Size = item.Size;
                        hoControl.InventoryAlias.InsertOnSubmit(newItem);
                        hoControl.SubmitChanges();
                    }
                }
            }
            catch (System.Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Only Alias and WareHouse are taken from item, and both quantities start at zero.
        /// </summary>
        public static void InsertInventoryAliasWHItem(string ConnectionString, InventoryAliasWarehouse item)
        {
            try
            {
                using (BranchTablesDataContext hoControl = new BranchTablesDataContext(ConnectionString))
                {
                    InventoryAliasWarehouse newItem = new InventoryAliasWarehouse();
                    {
                        newItem.Alias = item.Alias;
                        newItem.ConsOnHandQty = Convert.ToDouble(0);
                        newItem.OnHandQty = Convert.ToDouble(0);
                        newItem.WareHouse = item.WareHouse;
                        hoControl.InventoryAliasWarehouses.InsertOnSubmit(newItem);
                        hoControl.SubmitChanges();
                    }
                }
            }
            catch (System.Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Adds a colour row for an item code; no alias field is involved. The pair
        /// IsInventoryColourInDB checks is the same Itemcode and ColourCode used here.
        /// </summary>
        public static void InsertInventoryAliasColourItem(string ConnectionString, InventoryColour item)
        {
            try
            {
                using (BranchTablesDataContext hoControl = new BranchTablesDataContext(ConnectionString))
                {
                    InventoryColour newItem = new InventoryColour();
                    {
                        newItem.Itemcode = item.Itemcode;
                        newItem.ColourCode = item.ColourCode;
                        newItem.ColourDesc = item.ColourDesc;
                        hoControl.InventoryColours.InsertOnSubmit(newItem);
                        hoControl.SubmitChanges();
                    }
                }
            }
            catch (System.Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Adds a size row keyed on Itemcode and Size, the same pair IsInventorySizeInDB checks.
        /// SizeDesc is copied as given.
        /// </summary>
        public static void InsertInventoryAliasSizeItem(string ConnectionString, InventorySize item)
        {
            try
            {
                using (BranchTablesDataContext hoControl = new BranchTablesDataContext(ConnectionString))
                {
                    InventorySize newItem = new InventorySize();
                    {
                        newItem.Itemcode = item.Itemcode;
                        newItem.Size = item.Size;
                        newItem.SizeDesc = item.SizeDesc;
                        hoControl.InventorySizes.InsertOnSubmit(newItem);
                        hoControl.SubmitChanges();
                    }
                }
            }
            catch (System.Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// True when a colour row with this item code and colour code exists.
        /// </summary>
        public static bool IsInventoryColourInDB(string ConnectionString, string ItemCode, string ColourCode)
        {
            using (BranchTablesDataContext hoControl = new BranchTablesDataContext(ConnectionString))
            {
                InventoryColour wsCheck = (from WH in hoControl.InventoryColours
                                      where WH.Itemcode == ItemCode && WH.ColourCode == ColourCode
                                      select WH).FirstOrDefault();

                if (wsCheck == null)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }

        }

        /// <summary>
        /// As with the colour check, by item code; SizeCode is matched against the Size column.
        /// </summary>
        public static bool IsInventorySizeInDB(string ConnectionString, string ItemCode, string SizeCode)
        {
            using (BranchTablesDataContext hoControl = new BranchTablesDataContext(ConnectionString))
            {
                InventorySize wsCheck = (from WH in hoControl.InventorySizes
                                      where WH.Itemcode == ItemCode && WH.Size == SizeCode
                                      select WH).FirstOrDefault();

                if (wsCheck == null)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }

        }


        /// <summary>
        /// Sets StandardCost and LastReceivedCost both to Cost, and sets UnitPrice to Selling. Also
        /// sets the clearance flag and the special price window on every Inventory row with exactly
        /// this part number.
        /// </summary>
        public static void UpdateInvCostSelling(string ConnectionString, string ItemCode, double Cost, double Selling, bool Clearance, double SpecialPrice, DateTime SpecialFrom, DateTime SpecialTo)
        {
            // Any exception raised in this block is rethrown to the caller, as in the insert
            // methods.
            try
            {
                using (BranchTablesDataContext hoControl = new BranchTablesDataContext(ConnectionString))
                {
                    // LINQ to SQL sends each {n} as a SQL parameter. Reusing {0} is how Cost
                    // reaches two columns. Clearance goes in as 1 for true or 0 for false. If no
                    // row matches, nothing changes and no error occurs.
                    hoControl.ExecuteCommand("UPDATE Inventory SET StandardCost = {0}, LastReceivedCost = {0} , UnitPrice = {1}, Clearance = {2}, SpecialPrice = {3}, SpecialPriceFromDate = {4}, SpecialPriceToDate = {5}  WHERE PartNumber = {6}", Cost, Selling, Convert.ToInt32(Clearance), SpecialPrice, SpecialFrom, SpecialTo, ItemCode);
                }
            }
            catch (System.Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Updates AltCost and AltSelling on the alias row matched by item code and alias together.
        /// Failures are rethrown, as in UpdateInvCostSelling.
        /// </summary>
        public static void UpdateInvAliasCostSelling(string ConnectionString, string ItemCode, string Alias,  double Cost, double Selling)
        {
            try
            {
                using (BranchTablesDataContext hoControl = new BranchTablesDataContext(ConnectionString))
                {
                    hoControl.ExecuteCommand("UPDATE InventoryAlias SET AltCost = {0}, AltSelling = {1} WHERE Itemcode = {2} AND Alias = {3}", Cost, Selling, ItemCode, Alias);
                }
            }
            catch (System.Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Replaces AliasBarcode on the matching alias row only; the item's own Inventory Barcode
        /// is not touched.
        /// </summary>
        public static void UpdateInvAliasBarcode(string ConnectionString, string ItemCode, string Alias, string Barcode)
        {
            try
            {
                using (BranchTablesDataContext hoControl = new BranchTablesDataContext(ConnectionString))
                {
                    hoControl.ExecuteCommand("UPDATE InventoryAlias SET AliasBarcode = {0} WHERE Itemcode = {1} AND Alias = {2}", Barcode, ItemCode, Alias);
                }
            }
            catch (System.Exception ex)
            {
                throw;
            }
        }


        /// <summary>
        /// Makes sure Group, Type and Brand exist as codes of type InventoryGroup, InventoryType
        /// and InventoryCategory, then writes all three onto the item. Brand is stored in the
        /// InventoryCategory column.
        /// </summary>
        public static void UpdateInvGTB(string ConnectionString, string ItemCode, string Group, string Type, string Brand)
        {
            try
            {
                using (BranchTablesDataContext hoControl = new BranchTablesDataContext(ConnectionString))
                {
                    // The lookup ignores case and surrounding spaces on both sides. With Group "
                    // rifles ", an existing code "RIFLES" counts as present and nothing is
                    // inserted. A new code keeps Group exactly as passed, spaces included.
                    if (!hoControl.Codes.Any(x => x.CodeType == "InventoryGroup" && x.Code1.ToUpper().Trim() == Group.ToUpper().Trim()))
                    {
                        Code newGroup = new Code();
                        newGroup.CodeType = "InventoryGroup";
                        newGroup.Code1 = Group;
                        newGroup.Active = true;
                        // A new code gets fixed defaults: CodeText HUNTING, empty number and link
                        // fields, CoreListTarget 0 and WebLinkID "0".
                        newGroup.CodeText = "HUNTING";
                        newGroup.CodeNo1 = "";
                        newGroup.CodeNo2 = "";
                        newGroup.CodeNo3 = "";
                        // ModDate is stored as text in the current culture's short date format, so
                        // its layout depends on the machine running the sync.
                        newGroup.ModDate = System.DateTime.Now.ToShortDateString();
                        newGroup.CoreListTarget = 0;
                        newGroup.LinkGroup = "";
                        newGroup.WebLinkID = "0";

                        // InsertCodes uses its own context and submits at once, so the code is
                        // committed before the UPDATE below and stays even if that UPDATE fails.
                        // If InsertCodes throws, the exception reaches the caller and the item is
                        // not updated.
                        Sync.InsertCodes(ConnectionString, newGroup);
                    }

                    // Same check and insert for the type code, using Type.
                    if (!hoControl.Codes.Any(x => x.CodeType == "InventoryType" && x.Code1.ToUpper().Trim() == Type.ToUpper().Trim()))
                    {
                        Code newType = new Code();
                        newType.CodeType = "InventoryType";
                        newType.Code1 = Type;
                        newType.Active = true;
                        newType.CodeText = "HUNTING";
                        newType.CodeNo1 = "";
                        newType.CodeNo2 = "";
                        newType.CodeNo3 = "";
                        newType.ModDate = System.DateTime.Now.ToShortDateString();
                        newType.CoreListTarget = 0;
                        newType.LinkGroup = "";
                        newType.WebLinkID = "0";

                        Sync.InsertCodes(ConnectionString, newType);
                    }

                    // Same check and insert for the category code, using Brand.
                    if (!hoControl.Codes.Any(x => x.CodeType == "InventoryCategory" && x.Code1.ToUpper().Trim() == Brand.ToUpper().Trim()))
                    {
                        Code newBrand = new Code();
                        newBrand.CodeType = "InventoryCategory";
                        newBrand.Code1 = Brand;
                        newBrand.Active = true;
                        newBrand.CodeText = "HUNTING";
                        newBrand.CodeNo1 = "";
                        newBrand.CodeNo2 = "";
                        newBrand.CodeNo3 = "";
                        newBrand.ModDate = System.DateTime.Now.ToShortDateString();
                        newBrand.CoreListTarget = 0;
                        newBrand.LinkGroup = "";
                        newBrand.WebLinkID = "0";

                        Sync.InsertCodes(ConnectionString, newBrand);
                    }

                    // This runs even when all three codes already existed. The item receives the
                    // values as passed, not the stored code's spelling, so " rifles " is written
                    // untrimmed.
                    hoControl.ExecuteCommand("UPDATE Inventory SET InventoryGroup = {0}, InventoryType = {1} , InventoryCategory = {2} WHERE PartNumber = {3}", Group, Type, Brand, ItemCode);

                }
            }
            catch (System.Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Inserts the given Code entity as it is, in a fresh context. Every caller here passes a
        /// newly built Code. Failures are rethrown, which lets UpdateInvGTB skip its update.
        /// </summary>
        public static void InsertCodes(string ConnectionString, Code item)
        {
            try
            {
                using (BranchTablesDataContext hoControl = new BranchTablesDataContext(ConnectionString))
                {
                    hoControl.Codes.InsertOnSubmit(item);
                    hoControl.SubmitChanges();
                }
            }
            catch (System.Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Overwrites Description on rows with exactly this part number. Errors are rethrown, as
        /// in the other update methods.
        /// </summary>
        public static void UpdateInvDescription(string ConnectionString, string ItemCode, string Description)
        {
            try
            {
                using (BranchTablesDataContext hoControl = new BranchTablesDataContext(ConnectionString))
                {
                    hoControl.ExecuteCommand("UPDATE Inventory SET Description = {0} WHERE PartNumber = {1}", Description, ItemCode);
                }
            }
            catch (System.Exception ex)
            {
                throw;
            }
        }
    }
}
