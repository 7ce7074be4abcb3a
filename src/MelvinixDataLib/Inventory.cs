/*
 * Stock items of a branch database with their warehouse, colour and size rows. The alias rows
 * are PribeNia.InventoryAlia (DataSQLDataClasses.cs).
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace MelvinixDataLib
{
    /// <summary>
    /// Stock item of a branch database, keyed on PartNumber. Its warehouse, colour and size rows and
    /// PribeNia's alias and alternate-number rows are reached through the sets below; the alias and
    /// alternate-number rows point back at it.
    /// </summary>
    [Table(Name = "dbo.Inventory")]
    public class Inventory : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One PropertyChangingEventArgs, holding String.Empty instead of a property name, is
        /// created once for the class and shared by every Inventory instance. SendPropertyChanging
        /// passes this same object on each change. A PropertyChanging handler therefore learns that
        /// this row is about to change but not which column; the column name only arrives
        /// afterwards through PropertyChanged.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// Backing field of the primary key. All five associations below use PartNumber as ThisKey.
        /// Warehouse and alt-number rows match it on their own PartNumber column; alias, colour and
        /// size rows match it on their Itemcode column.
        /// </summary>
        private string _PartNumber;

        private string _Description;

        private string _Barcode;

        private string _InventoryGroup;

        /// <summary>
        /// Each double field maps to a Float NOT NULL column. On a new Inventory it holds 0 until
        /// it is set, and that 0 is what an insert writes.
        /// </summary>
        private double _OnOrderQty;

        /// <summary>
        /// This is the item-level on-hand figure. The per-warehouse figures live in
        /// InventoryWarehouse.OnHandQty, and nothing in this class adds those up into this field or
        /// keeps the two in step.
        /// </summary>
        private double _OnHandQty;

        private double _ReOrderPoint;

        private double _ReOrderQty;

        private double _StandardCost;

        /// <summary>
        /// Nullable so a database NULL comes back as "no value" rather than 0. HasValue false and a
        /// stored 0 are different states, and code reading the price must handle both.
        /// </summary>
        private System.Nullable<double> _UnitPrice;

        /// <summary>
        /// LastReceivedDate and LastSellingDate start as null on a new instance, and they stay null
        /// in the database unless they are assigned.
        /// </summary>
        private System.Nullable<System.DateTime> _LastReceivedDate;

        private System.Nullable<System.DateTime> _LastSellingDate;

        private string _Location;

        private bool _Active;

        private string _Supplier;

        private bool _NonStockItem;

        private System.Nullable<double> _LastReceivedCost;

        private System.Nullable<double> _SpecialPrice;

        /// <summary>
        /// Unlike the nullable dates around it, this field is a plain DateTime. A new Inventory
        /// therefore holds DateTime.MinValue here, which lies below the range of SQL Server's
        /// DateTime type. Both special-price dates need a real value before a new row is inserted.
        /// </summary>
        private System.DateTime _SpecialPriceFromDate;

        /// <summary>
        /// Nothing in this class checks that SpecialPriceToDate falls on or after
        /// SpecialPriceFromDate. Any ordering of the two dates is stored as given.
        /// </summary>
        private System.DateTime _SpecialPriceToDate;

        private string _Notes;

        private bool _LabourItem;

        private string _Alert;

        private string _InventoryType;

        private string _InventoryCategory;

        private bool _Serialised;

        private bool _Standard;

        private string _Category;

        /// <summary>
        /// Nullable&lt;bool&gt; over a nullable Bit column gives three states: true, false and
        /// null. A lifted comparison treats null as different from false, so changing null to false
        /// raises change events.
        /// </summary>
        private System.Nullable<bool> _LotSize;

        /// <summary>
        /// Quantity, SetAmt and Markup are stored values only. No member of this class derives one
        /// from another or from the cost fields.
        /// </summary>
        private double _Quantity;

        private double _SetAmt;

        private double _Markup;

        private string _InventoryGroupAlt2;

        private string _InventoryGroupAlt3;

        private string _AccountCode;

        private string _AltCode;

        private string _Unit;

        private string _Cloth;

        private string _Sise;

        private string _Colour;

        private bool _CoreItem;

        /// <summary>
        /// Image columns arrive as System.Data.Linq.Binary, a wrapper around a byte array. The
        /// setters compare these with Binary's equality operator, which compares the bytes
        /// themselves. Assigning a new Binary that holds the same bytes therefore raises no events.
        /// </summary>
        private System.Data.Linq.Binary _BarcodeImage;

        private bool _PrintPrice;

        private double _WholesalePrice;

        /// <summary>
        /// Clearance is a nullable Bit like LotSize, so null, false and true all stay distinct
        /// through a load and a save.
        /// </summary>
        private System.Nullable<bool> _Clearance;

        private System.Data.Linq.Binary _Picture;

        private bool _Imported;

        /// <summary>
        /// InternationalCost, ImportDutyPercentage and TransportCostPerc are held as entered. No
        /// cost is computed from them in this class, so changing one leaves StandardCost and the
        /// prices untouched.
        /// </summary>
        private double _InternationalCost;

        private double _ImportDutyPercentage;

        private bool _BOM;

        private double _Metal;

        private double _Wood;

        private double _Other;

        private double _TransportCostPerc;

        private string _Specifications;

        /// <summary>
        /// LabourTime is one of only two integer columns in Inventory; the other is the nullable
        /// FACalibreCode. Fractional values cannot be stored here.
        /// </summary>
        private int _LabourTime;

        private System.Data.Linq.Binary _Thumbnail;

        private bool _IsWholesale;

        /// <summary>
        /// MarkUpPerc and Markup are two separate Float NOT NULL columns. Setting one never updates
        /// the other.
        /// </summary>
        private double _MarkUpPerc;

        private bool _Counted;

        private bool _Deleted;

        private bool _PublishWeb;

        private double _WebPrice;

        private bool _WebUploaded;

        private bool _WebActive;

        /// <summary>
        /// LastWebOHQty is independent of OnHandQty. The class does not copy one into the other.
        /// </summary>
        private double _LastWebOHQty;

        private System.Nullable<System.DateTime> _DateFromWeb;

        private System.Nullable<System.DateTime> _DateFromInv;

        /// <summary>
        /// Discontinued, Deleted, Active and WebActive are separate Bit NOT NULL flags. Setting
        /// Deleted only changes a column; it removes neither the row nor its related rows.
        /// </summary>
        private bool _Discontinued;

        private double _CommissionPerc;

        private bool _PayComm;

        private System.Nullable<System.DateTime> _CommissionDateFrom;

        private System.Nullable<System.DateTime> _CommissionDateTo;

        private bool _NotTally;

        private double _ConsOHQty;

        private double _ConsOOQty;

        private string _TaxType;

        private double _Units;

        private string _FAAction;

        private string _FAType;

        /// <summary>
        /// Nullable int over a nullable Int column. As with the other nullable fields, null and 0
        /// compare unequal in the setter.
        /// </summary>
        private System.Nullable<int> _FACalibreCode;

        private string _FAModel;

        private System.Nullable<System.DateTime> _LastActionDate;

        private bool _MasterAction;

        /// <summary>
        /// BarcodeChanged, SellingChanged and ItemcodeChanged are plain flags. Setting Barcode, a
        /// price or PartNumber does not set them, so code that relies on them must set them itself.
        /// </summary>
        private bool _BarcodeChanged;

        private bool _SellingChanged;

        private bool _ItemcodeChanged;

        /// <summary>
        /// ItemcodeFrom is stored as given. No member here fills it from PartNumber when the key
        /// changes.
        /// </summary>
        private string _ItemcodeFrom;

        /// <summary>
        /// These five EntitySet fields are assigned only in the constructor. The association
        /// setters call Assign on the existing set instead of replacing it, so the same set object,
        /// along with any callbacks, stays with the Inventory for its lifetime.
        /// </summary>
        private EntitySet<InventoryWarehouse> _InventoryWarehouses;

        private EntitySet<PribeNia.InventoryAlia> _InventoryAlias;

        private EntitySet<InventoryColour> _InventoryColours;

        private EntitySet<InventorySize> _InventorySizes;

        private EntitySet<PribeNia.InventoryAltNumber> _InventoryAltNumbers;

        /// <summary>
        /// Each related-row collection is set up before any property is touched, so the association
        /// getters never return null. The sets stay empty until rows are added, or until a
        /// DataContext that tracks this object loads them on first use.
        /// </summary>
        public Inventory()
        {
            // Created without callbacks. Adding or removing an InventoryWarehouse only changes
            // this set and never touches the warehouse row.
            this._InventoryWarehouses = new EntitySet<InventoryWarehouse>();
            // The alias set is given attach and detach actions. Adding a PribeNia.InventoryAlia
            // runs attach_InventoryAlias, which points the alias back at this item; removing one
            // runs detach_InventoryAlias, which clears that reference. This keeps both sides of
            // the association in step.
            this._InventoryAlias = new EntitySet<PribeNia.InventoryAlia>(new Action<PribeNia.InventoryAlia>(this.attach_InventoryAlias), new Action<PribeNia.InventoryAlia>(this.detach_InventoryAlias));
            // Colour and size sets are built without callbacks, like the warehouse set. Their rows
            // hold no reference to this object and link to it only through their Itemcode value.
            this._InventoryColours = new EntitySet<InventoryColour>();
            this._InventorySizes = new EntitySet<InventorySize>();
            // Wired the same way as the alias set. Adding an alt-number row sets its Inventory to
            // this item, and removing the row sets it to null.
            this._InventoryAltNumbers = new EntitySet<PribeNia.InventoryAltNumber>(new Action<PribeNia.InventoryAltNumber>(this.attach_InventoryAltNumbers), new Action<PribeNia.InventoryAltNumber>(this.detach_InventoryAltNumbers));
        }

        /// <summary>
        /// PartNumber is the row's identity in a DataContext. LINQ to SQL does not accept a changed
        /// identity member on an object it already tracks, so renaming an item means more than
        /// assigning a new value here. The related sets are not re-keyed by this setter either:
        /// their rows keep whatever PartNumber or Itemcode they had.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PartNumber", DbType = "NVarChar(50) NOT NULL", CanBeNull = false, IsPrimaryKey = true)]
        public string PartNumber
        {
            get
            {
                return this._PartNumber;
            }
            set
            {
                // String != compares ordinally, so the test is case-sensitive: "ab12" to "AB12"
                // counts as a change. Assigning an equal value returns at once, raises no event,
                // and leaves the row unmodified in a tracking DataContext.
                if ((this._PartNumber != value))
                {
                    // PropertyChanging is raised before the field is overwritten so that a
                    // DataContext tracking this object can capture its original values first. If
                    // the assignment ran first, the tracker would take the new value as the
                    // original, and SubmitChanges could send no UPDATE for this change.
                    this.SendPropertyChanging();
                    this._PartNumber = value;
                    // PropertyChanged is raised after the field holds the new value, so a handler
                    // that reads Description back, for example a bound control, sees the updated
                    // text.
                    this.SendPropertyChanged("PartNumber");
                }
            }
        }

        /// <summary>
        /// NVarChar(MAX) puts no practical length limit on Description. The NVarChar(50) and
        /// similar columns below have limits that no setter in this class checks.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Description", DbType = "NVarChar(MAX)")]
        public string Description
        {
            get
            {
                return this._Description;
            }
            set
            {
                if ((this._Description != value))
                {
                    this.SendPropertyChanging();
                    this._Description = value;
                    this.SendPropertyChanged("Description");
                }
            }
        }

        /// <summary>
        /// The setter does not check the length of Barcode against the column's NVarChar(50).
        /// Nothing here updates BarcodeImage or BarcodeChanged when the barcode text changes.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Barcode", DbType = "NVarChar(50)")]
        public string Barcode
        {
            get
            {
                return this._Barcode;
            }
            set
            {
                if ((this._Barcode != value))
                {
                    this.SendPropertyChanging();
                    this._Barcode = value;
                    this.SendPropertyChanged("Barcode");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_InventoryGroup", DbType = "NVarChar(50)")]
        public string InventoryGroup
        {
            get
            {
                return this._InventoryGroup;
            }
            set
            {
                if ((this._InventoryGroup != value))
                {
                    this.SendPropertyChanging();
                    this._InventoryGroup = value;
                    this.SendPropertyChanged("InventoryGroup");
                }
            }
        }

        /// <summary>
        /// Double != is an exact comparison. Assigning 0.1 + 0.2, which is 0.30000000000000004,
        /// over a stored 0.3 counts as a change and marks the row modified, even though both values
        /// print as 0.3. NaN never equals itself, so assigning NaN raises the events on every call.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_OnOrderQty", DbType = "Float NOT NULL")]
        public double OnOrderQty
        {
            get
            {
                return this._OnOrderQty;
            }
            set
            {
                if ((this._OnOrderQty != value))
                {
                    this.SendPropertyChanging();
                    this._OnOrderQty = value;
                    this.SendPropertyChanged("OnOrderQty");
                }
            }
        }

        /// <summary>
        /// Float NOT NULL with no range check. A negative on-hand figure is stored as given.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_OnHandQty", DbType = "Float NOT NULL")]
        public double OnHandQty
        {
            get
            {
                return this._OnHandQty;
            }
            set
            {
                if ((this._OnHandQty != value))
                {
                    this.SendPropertyChanging();
                    this._OnHandQty = value;
                    this.SendPropertyChanged("OnHandQty");
                }
            }
        }

        /// <summary>
        /// ReOrderPoint and ReOrderQty are two stored numbers. The class does not compare either
        /// with OnHandQty or OnOrderQty, and it raises no reorder itself.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ReOrderPoint", DbType = "Float NOT NULL")]
        public double ReOrderPoint
        {
            get
            {
                return this._ReOrderPoint;
            }
            set
            {
                if ((this._ReOrderPoint != value))
                {
                    this.SendPropertyChanging();
                    this._ReOrderPoint = value;
                    this.SendPropertyChanged("ReOrderPoint");
                }
            }
        }

        /// <summary>
        /// Assigning the same ReOrderQty, say 12 over 12, returns without events. Assigning
        /// 12.0000001 raises both events and the row becomes modified.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ReOrderQty", DbType = "Float NOT NULL")]
        public double ReOrderQty
        {
            get
            {
                return this._ReOrderQty;
            }
            set
            {
                if ((this._ReOrderQty != value))
                {
                    this.SendPropertyChanging();
                    this._ReOrderQty = value;
                    this.SendPropertyChanged("ReOrderQty");
                }
            }
        }

        /// <summary>
        /// StandardCost is NOT NULL. It holds 0 on a new item until a cost is set.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_StandardCost", DbType = "Float NOT NULL")]
        public double StandardCost
        {
            get
            {
                return this._StandardCost;
            }
            set
            {
                if ((this._StandardCost != value))
                {
                    this.SendPropertyChanging();
                    this._StandardCost = value;
                    this.SendPropertyChanged("StandardCost");
                }
            }
        }

        /// <summary>
        /// UnitPrice, LastReceivedCost, SpecialPrice, Clearance and LotSize may be null in the
        /// database; a null LotSize counts as false.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_UnitPrice", DbType = "Float")]
        public System.Nullable<double> UnitPrice
        {
            get
            {
                return this._UnitPrice;
            }
            set
            {
                // Lifted comparison on Nullable<double>: null against null is equal, so nothing
                // fires. Null against 0 is unequal, so moving from "no price" to a price of 0
                // raises both events and updates the column.
                if ((this._UnitPrice != value))
                {
                    this.SendPropertyChanging();
                    this._UnitPrice = value;
                    this.SendPropertyChanged("UnitPrice");
                }
            }
        }

        /// <summary>
        /// DateTime inequality compares ticks only and ignores Kind. A value that differs only in
        /// being marked local or UTC counts as unchanged and raises no events.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LastReceivedDate", DbType = "DateTime")]
        public System.Nullable<System.DateTime> LastReceivedDate
        {
            get
            {
                return this._LastReceivedDate;
            }
            set
            {
                if ((this._LastReceivedDate != value))
                {
                    this.SendPropertyChanging();
                    this._LastReceivedDate = value;
                    this.SendPropertyChanged("LastReceivedDate");
                }
            }
        }

        /// <summary>
        /// LastSellingDate may be null; code that uses it for date maths has to check HasValue
        /// first.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LastSellingDate", DbType = "DateTime")]
        public System.Nullable<System.DateTime> LastSellingDate
        {
            get
            {
                return this._LastSellingDate;
            }
            set
            {
                if ((this._LastSellingDate != value))
                {
                    this.SendPropertyChanging();
                    this._LastSellingDate = value;
                    this.SendPropertyChanged("LastSellingDate");
                }
            }
        }

        /// <summary>
        /// Item-level Location. InventoryWarehouse has its own Location per warehouse, and neither
        /// setter updates the other.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Location", DbType = "NVarChar(50)")]
        public string Location
        {
            get
            {
                return this._Location;
            }
            set
            {
                if ((this._Location != value))
                {
                    this.SendPropertyChanging();
                    this._Location = value;
                    this.SendPropertyChanged("Location");
                }
            }
        }

        /// <summary>
        /// Bit NOT NULL maps to bool. A new Inventory starts with false in Active and in every
        /// other bool flag, and an insert writes false unless the flag has been set.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Active", DbType = "Bit NOT NULL")]
        public bool Active
        {
            get
            {
                return this._Active;
            }
            set
            {
                if ((this._Active != value))
                {
                    this.SendPropertyChanging();
                    this._Active = value;
                    this.SendPropertyChanged("Active");
                }
            }
        }

        /// <summary>
        /// Supplier is free text up to NVarChar(50). No link to a supplier row is declared here.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Supplier", DbType = "NVarChar(50)")]
        public string Supplier
        {
            get
            {
                return this._Supplier;
            }
            set
            {
                if ((this._Supplier != value))
                {
                    this.SendPropertyChanging();
                    this._Supplier = value;
                    this.SendPropertyChanged("Supplier");
                }
            }
        }

        /// <summary>
        /// NonStockItem is a plain flag. This class does not change quantity handling because of
        /// it.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_NonStockItem", DbType = "Bit NOT NULL")]
        public bool NonStockItem
        {
            get
            {
                return this._NonStockItem;
            }
            set
            {
                if ((this._NonStockItem != value))
                {
                    this.SendPropertyChanging();
                    this._NonStockItem = value;
                    this.SendPropertyChanged("NonStockItem");
                }
            }
        }

        /// <summary>
        /// Nullable at item level, while InventoryWarehouse.LastReceivedCost is a non-nullable
        /// double. Copying this value into a warehouse row needs a choice for the null case, such
        /// as GetValueOrDefault, which gives 0.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LastReceivedCost", DbType = "Float")]
        public System.Nullable<double> LastReceivedCost
        {
            get
            {
                return this._LastReceivedCost;
            }
            set
            {
                if ((this._LastReceivedCost != value))
                {
                    this.SendPropertyChanging();
                    this._LastReceivedCost = value;
                    this.SendPropertyChanged("LastReceivedCost");
                }
            }
        }

        /// <summary>
        /// SpecialPrice may be null even when both special-price dates hold values. Nothing here
        /// decides which price applies on a given day.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SpecialPrice", DbType = "Float")]
        public System.Nullable<double> SpecialPrice
        {
            get
            {
                return this._SpecialPrice;
            }
            set
            {
                if ((this._SpecialPrice != value))
                {
                    this.SendPropertyChanging();
                    this._SpecialPrice = value;
                    this.SendPropertyChanged("SpecialPrice");
                }
            }
        }

        /// <summary>
        /// The special price window always has both dates, so they are not nullable.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SpecialPriceFromDate", DbType = "DateTime NOT NULL")]
        public System.DateTime SpecialPriceFromDate
        {
            get
            {
                return this._SpecialPriceFromDate;
            }
            set
            {
                if ((this._SpecialPriceFromDate != value))
                {
                    this.SendPropertyChanging();
                    this._SpecialPriceFromDate = value;
                    this.SendPropertyChanged("SpecialPriceFromDate");
                }
            }
        }

        /// <summary>
        /// NOT NULL like SpecialPriceFromDate, so a new instance holds DateTime.MinValue here until
        /// it is set.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SpecialPriceToDate", DbType = "DateTime NOT NULL")]
        public System.DateTime SpecialPriceToDate
        {
            get
            {
                return this._SpecialPriceToDate;
            }
            set
            {
                if ((this._SpecialPriceToDate != value))
                {
                    this.SendPropertyChanging();
                    this._SpecialPriceToDate = value;
                    this.SendPropertyChanged("SpecialPriceToDate");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Notes", DbType = "NVarChar(MAX)")]
        public string Notes
        {
            get
            {
                return this._Notes;
            }
            set
            {
                if ((this._Notes != value))
                {
                    this.SendPropertyChanging();
                    this._Notes = value;
                    this.SendPropertyChanged("Notes");
                }
            }
        }

        /// <summary>
        /// LabourItem and LabourTime are independent. A labour item can keep LabourTime at 0.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LabourItem", DbType = "Bit NOT NULL")]
        public bool LabourItem
        {
            get
            {
                return this._LabourItem;
            }
            set
            {
                if ((this._LabourItem != value))
                {
                    this.SendPropertyChanging();
                    this._LabourItem = value;
                    this.SendPropertyChanged("LabourItem");
                }
            }
        }

        /// <summary>
        /// Alert is NVarChar(MAX) text with no length limit. It is stored as given.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Alert", DbType = "NVarChar(MAX)")]
        public string Alert
        {
            get
            {
                return this._Alert;
            }
            set
            {
                if ((this._Alert != value))
                {
                    this.SendPropertyChanging();
                    this._Alert = value;
                    this.SendPropertyChanged("Alert");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_InventoryType", DbType = "NVarChar(50)")]
        public string InventoryType
        {
            get
            {
                return this._InventoryType;
            }
            set
            {
                if ((this._InventoryType != value))
                {
                    this.SendPropertyChanging();
                    this._InventoryType = value;
                    this.SendPropertyChanged("InventoryType");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_InventoryCategory", DbType = "NVarChar(50)")]
        public string InventoryCategory
        {
            get
            {
                return this._InventoryCategory;
            }
            set
            {
                if ((this._InventoryCategory != value))
                {
                    this.SendPropertyChanging();
                    this._InventoryCategory = value;
                    this.SendPropertyChanged("InventoryCategory");
                }
            }
        }

        /// <summary>
        /// Serialised is a flag only; no serial-number rows are reached from this class.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Serialised", DbType = "Bit NOT NULL")]
        public bool Serialised
        {
            get
            {
                return this._Serialised;
            }
            set
            {
                if ((this._Serialised != value))
                {
                    this.SendPropertyChanging();
                    this._Serialised = value;
                    this.SendPropertyChanged("Serialised");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Standard", DbType = "Bit NOT NULL")]
        public bool Standard
        {
            get
            {
                return this._Standard;
            }
            set
            {
                if ((this._Standard != value))
                {
                    this.SendPropertyChanging();
                    this._Standard = value;
                    this.SendPropertyChanged("Standard");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Category", DbType = "NVarChar(50)")]
        public string Category
        {
            get
            {
                return this._Category;
            }
            set
            {
                if ((this._Category != value))
                {
                    this.SendPropertyChanging();
                    this._Category = value;
                    this.SendPropertyChanged("Category");
                }
            }
        }

        /// <summary>
        /// A null LotSize is stored as NULL, not as 0. Nullable's != keeps null and false apart, so
        /// assigning false over null marks the row changed.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LotSize", DbType = "Bit")]
        public System.Nullable<bool> LotSize
        {
            get
            {
                return this._LotSize;
            }
            set
            {
                if ((this._LotSize != value))
                {
                    this.SendPropertyChanging();
                    this._LotSize = value;
                    this.SendPropertyChanged("LotSize");
                }
            }
        }

        /// <summary>
        /// Quantity is a separate Float column from OnHandQty and OnOrderQty. None of the three is
        /// computed from another here.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Quantity", DbType = "Float NOT NULL")]
        public double Quantity
        {
            get
            {
                return this._Quantity;
            }
            set
            {
                if ((this._Quantity != value))
                {
                    this.SendPropertyChanging();
                    this._Quantity = value;
                    this.SendPropertyChanged("Quantity");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SetAmt", DbType = "Float NOT NULL")]
        public double SetAmt
        {
            get
            {
                return this._SetAmt;
            }
            set
            {
                if ((this._SetAmt != value))
                {
                    this.SendPropertyChanging();
                    this._SetAmt = value;
                    this.SendPropertyChanged("SetAmt");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Markup", DbType = "Float NOT NULL")]
        public double Markup
        {
            get
            {
                return this._Markup;
            }
            set
            {
                if ((this._Markup != value))
                {
                    this.SendPropertyChanging();
                    this._Markup = value;
                    this.SendPropertyChanged("Markup");
                }
            }
        }

        /// <summary>
        /// InventoryGroupAlt2 and InventoryGroupAlt3 sit beside InventoryGroup as independent
        /// NVarChar(50) columns. No rule here keeps them distinct from it or from each other.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_InventoryGroupAlt2", DbType = "NVarChar(50)")]
        public string InventoryGroupAlt2
        {
            get
            {
                return this._InventoryGroupAlt2;
            }
            set
            {
                if ((this._InventoryGroupAlt2 != value))
                {
                    this.SendPropertyChanging();
                    this._InventoryGroupAlt2 = value;
                    this.SendPropertyChanged("InventoryGroupAlt2");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_InventoryGroupAlt3", DbType = "NVarChar(50)")]
        public string InventoryGroupAlt3
        {
            get
            {
                return this._InventoryGroupAlt3;
            }
            set
            {
                if ((this._InventoryGroupAlt3 != value))
                {
                    this.SendPropertyChanging();
                    this._InventoryGroupAlt3 = value;
                    this.SendPropertyChanged("InventoryGroupAlt3");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_AccountCode", DbType = "NVarChar(50)")]
        public string AccountCode
        {
            get
            {
                return this._AccountCode;
            }
            set
            {
                if ((this._AccountCode != value))
                {
                    this.SendPropertyChanging();
                    this._AccountCode = value;
                    this.SendPropertyChanged("AccountCode");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_AltCode", DbType = "NVarChar(50)")]
        public string AltCode
        {
            get
            {
                return this._AltCode;
            }
            set
            {
                if ((this._AltCode != value))
                {
                    this.SendPropertyChanging();
                    this._AltCode = value;
                    this.SendPropertyChanged("AltCode");
                }
            }
        }

        /// <summary>
        /// Unit allows only NVarChar(30), shorter than the other code columns. The setter does not
        /// check the length.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Unit", DbType = "NVarChar(30)")]
        public string Unit
        {
            get
            {
                return this._Unit;
            }
            set
            {
                if ((this._Unit != value))
                {
                    this.SendPropertyChanging();
                    this._Unit = value;
                    this.SendPropertyChanged("Unit");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Cloth", DbType = "NVarChar(50)")]
        public string Cloth
        {
            get
            {
                return this._Cloth;
            }
            set
            {
                if ((this._Cloth != value))
                {
                    this.SendPropertyChanging();
                    this._Cloth = value;
                    this.SendPropertyChanged("Cloth");
                }
            }
        }

        /// <summary>
        /// Sise maps to its own column, separate from the InventorySizes set. Assigning it adds no
        /// InventorySize row.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Sise", DbType = "NVarChar(50)")]
        public string Sise
        {
            get
            {
                return this._Sise;
            }
            set
            {
                if ((this._Sise != value))
                {
                    this.SendPropertyChanging();
                    this._Sise = value;
                    this.SendPropertyChanged("Sise");
                }
            }
        }

        /// <summary>
        /// Colour is a single text value on the item. The InventoryColours set holds the item's
        /// colour rows, and setting this property does not add to that set.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Colour", DbType = "NVarChar(50)")]
        public string Colour
        {
            get
            {
                return this._Colour;
            }
            set
            {
                if ((this._Colour != value))
                {
                    this.SendPropertyChanging();
                    this._Colour = value;
                    this.SendPropertyChanged("Colour");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CoreItem", DbType = "Bit NOT NULL")]
        public bool CoreItem
        {
            get
            {
                return this._CoreItem;
            }
            set
            {
                if ((this._CoreItem != value))
                {
                    this.SendPropertyChanging();
                    this._CoreItem = value;
                    this.SendPropertyChanged("CoreItem");
                }
            }
        }

        /// <summary>
        /// UpdateCheck.Never keeps BarcodeImage out of the optimistic-concurrency comparison LINQ
        /// to SQL adds to UPDATE and DELETE statements. SQL Server cannot compare Image values with
        /// = in any case. A concurrent change to this column by another context is therefore not
        /// detected as a conflict.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_BarcodeImage", DbType = "Image", UpdateCheck = UpdateCheck.Never)]
        public System.Data.Linq.Binary BarcodeImage
        {
            get
            {
                return this._BarcodeImage;
            }
            set
            {
                // Binary's != compares contents. Null against null is equal, and null against an
                // empty Binary is unequal, so clearing the image to null counts as a change.
                if ((this._BarcodeImage != value))
                {
                    this.SendPropertyChanging();
                    this._BarcodeImage = value;
                    this.SendPropertyChanged("BarcodeImage");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PrintPrice", DbType = "Bit NOT NULL")]
        public bool PrintPrice
        {
            get
            {
                return this._PrintPrice;
            }
            set
            {
                if ((this._PrintPrice != value))
                {
                    this.SendPropertyChanging();
                    this._PrintPrice = value;
                    this.SendPropertyChanged("PrintPrice");
                }
            }
        }

        /// <summary>
        /// WholesalePrice is NOT NULL while UnitPrice is nullable, so a new item has a wholesale
        /// price of 0 but no unit price.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_WholesalePrice", DbType = "Float NOT NULL")]
        public double WholesalePrice
        {
            get
            {
                return this._WholesalePrice;
            }
            set
            {
                if ((this._WholesalePrice != value))
                {
                    this.SendPropertyChanging();
                    this._WholesalePrice = value;
                    this.SendPropertyChanged("WholesalePrice");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Clearance", DbType = "Bit")]
        public System.Nullable<bool> Clearance
        {
            get
            {
                return this._Clearance;
            }
            set
            {
                if ((this._Clearance != value))
                {
                    this.SendPropertyChanging();
                    this._Clearance = value;
                    this.SendPropertyChanged("Clearance");
                }
            }
        }

        /// <summary>
        /// Picture is excluded from the concurrency check like BarcodeImage. The whole byte array
        /// is written on update when the value changes.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Picture", DbType = "Image", UpdateCheck = UpdateCheck.Never)]
        public System.Data.Linq.Binary Picture
        {
            get
            {
                return this._Picture;
            }
            set
            {
                if ((this._Picture != value))
                {
                    this.SendPropertyChanging();
                    this._Picture = value;
                    this.SendPropertyChanged("Picture");
                }
            }
        }

        /// <summary>
        /// Imported is a flag only. InternationalCost and ImportDutyPercentage are stored whether
        /// it is true or false.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Imported", DbType = "Bit NOT NULL")]
        public bool Imported
        {
            get
            {
                return this._Imported;
            }
            set
            {
                if ((this._Imported != value))
                {
                    this.SendPropertyChanging();
                    this._Imported = value;
                    this.SendPropertyChanged("Imported");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_InternationalCost", DbType = "Float NOT NULL")]
        public double InternationalCost
        {
            get
            {
                return this._InternationalCost;
            }
            set
            {
                if ((this._InternationalCost != value))
                {
                    this.SendPropertyChanging();
                    this._InternationalCost = value;
                    this.SendPropertyChanged("InternationalCost");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ImportDutyPercentage", DbType = "Float NOT NULL")]
        public double ImportDutyPercentage
        {
            get
            {
                return this._ImportDutyPercentage;
            }
            set
            {
                if ((this._ImportDutyPercentage != value))
                {
                    this.SendPropertyChanging();
                    this._ImportDutyPercentage = value;
                    this.SendPropertyChanged("ImportDutyPercentage");
                }
            }
        }

        /// <summary>
        /// BOM is a flag only; no component rows are reached through this class.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_BOM", DbType = "Bit NOT NULL")]
        public bool BOM
        {
            get
            {
                return this._BOM;
            }
            set
            {
                if ((this._BOM != value))
                {
                    this.SendPropertyChanging();
                    this._BOM = value;
                    this.SendPropertyChanged("BOM");
                }
            }
        }

        /// <summary>
        /// Metal, Wood and Other are three Float NOT NULL columns with no stated unit. No total or
        /// check across them is made here.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Metal", DbType = "Float NOT NULL")]
        public double Metal
        {
            get
            {
                return this._Metal;
            }
            set
            {
                if ((this._Metal != value))
                {
                    this.SendPropertyChanging();
                    this._Metal = value;
                    this.SendPropertyChanged("Metal");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Wood", DbType = "Float NOT NULL")]
        public double Wood
        {
            get
            {
                return this._Wood;
            }
            set
            {
                if ((this._Wood != value))
                {
                    this.SendPropertyChanging();
                    this._Wood = value;
                    this.SendPropertyChanged("Wood");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Other", DbType = "Float NOT NULL")]
        public double Other
        {
            get
            {
                return this._Other;
            }
            set
            {
                if ((this._Other != value))
                {
                    this.SendPropertyChanging();
                    this._Other = value;
                    this.SendPropertyChanged("Other");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_TransportCostPerc", DbType = "Float NOT NULL")]
        public double TransportCostPerc
        {
            get
            {
                return this._TransportCostPerc;
            }
            set
            {
                if ((this._TransportCostPerc != value))
                {
                    this.SendPropertyChanging();
                    this._TransportCostPerc = value;
                    this.SendPropertyChanged("TransportCostPerc");
                }
            }
        }

        /// <summary>
        /// Specifications is NVarChar(MAX) free text.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Specifications", DbType = "NVarChar(MAX)")]
        public string Specifications
        {
            get
            {
                return this._Specifications;
            }
            set
            {
                if ((this._Specifications != value))
                {
                    this.SendPropertyChanging();
                    this._Specifications = value;
                    this.SendPropertyChanged("Specifications");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LabourTime", DbType = "Int NOT NULL")]
        public int LabourTime
        {
            get
            {
                return this._LabourTime;
            }
            set
            {
                if ((this._LabourTime != value))
                {
                    this.SendPropertyChanging();
                    this._LabourTime = value;
                    this.SendPropertyChanged("LabourTime");
                }
            }
        }

        /// <summary>
        /// Thumbnail is a separate Image column, and setting Picture does not produce or refresh
        /// it. It too is left out of concurrency checks.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Thumbnail", DbType = "Image", UpdateCheck = UpdateCheck.Never)]
        public System.Data.Linq.Binary Thumbnail
        {
            get
            {
                return this._Thumbnail;
            }
            set
            {
                if ((this._Thumbnail != value))
                {
                    this.SendPropertyChanging();
                    this._Thumbnail = value;
                    this.SendPropertyChanged("Thumbnail");
                }
            }
        }

        /// <summary>
        /// IsWholesale does not switch which price property is returned; each price keeps its own
        /// column.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_IsWholesale", DbType = "Bit NOT NULL")]
        public bool IsWholesale
        {
            get
            {
                return this._IsWholesale;
            }
            set
            {
                if ((this._IsWholesale != value))
                {
                    this.SendPropertyChanging();
                    this._IsWholesale = value;
                    this.SendPropertyChanged("IsWholesale");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_MarkUpPerc", DbType = "Float NOT NULL")]
        public double MarkUpPerc
        {
            get
            {
                return this._MarkUpPerc;
            }
            set
            {
                if ((this._MarkUpPerc != value))
                {
                    this.SendPropertyChanging();
                    this._MarkUpPerc = value;
                    this.SendPropertyChanged("MarkUpPerc");
                }
            }
        }

        /// <summary>
        /// Counted is stored as given, and no member here resets it.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Counted", DbType = "Bit NOT NULL")]
        public bool Counted
        {
            get
            {
                return this._Counted;
            }
            set
            {
                if ((this._Counted != value))
                {
                    this.SendPropertyChanging();
                    this._Counted = value;
                    this.SendPropertyChanged("Counted");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Deleted", DbType = "Bit NOT NULL")]
        public bool Deleted
        {
            get
            {
                return this._Deleted;
            }
            set
            {
                if ((this._Deleted != value))
                {
                    this.SendPropertyChanging();
                    this._Deleted = value;
                    this.SendPropertyChanged("Deleted");
                }
            }
        }

        /// <summary>
        /// PublishWeb, WebUploaded and WebActive are three separate flags. Setting one leaves the
        /// others as they are.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PublishWeb", DbType = "Bit NOT NULL")]
        public bool PublishWeb
        {
            get
            {
                return this._PublishWeb;
            }
            set
            {
                if ((this._PublishWeb != value))
                {
                    this.SendPropertyChanging();
                    this._PublishWeb = value;
                    this.SendPropertyChanged("PublishWeb");
                }
            }
        }

        /// <summary>
        /// WebPrice is its own Float NOT NULL column, 0 on a new item, and nothing copies it from
        /// UnitPrice.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_WebPrice", DbType = "Float NOT NULL")]
        public double WebPrice
        {
            get
            {
                return this._WebPrice;
            }
            set
            {
                if ((this._WebPrice != value))
                {
                    this.SendPropertyChanging();
                    this._WebPrice = value;
                    this.SendPropertyChanged("WebPrice");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_WebUploaded", DbType = "Bit NOT NULL")]
        public bool WebUploaded
        {
            get
            {
                return this._WebUploaded;
            }
            set
            {
                if ((this._WebUploaded != value))
                {
                    this.SendPropertyChanging();
                    this._WebUploaded = value;
                    this.SendPropertyChanged("WebUploaded");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_WebActive", DbType = "Bit NOT NULL")]
        public bool WebActive
        {
            get
            {
                return this._WebActive;
            }
            set
            {
                if ((this._WebActive != value))
                {
                    this.SendPropertyChanging();
                    this._WebActive = value;
                    this.SendPropertyChanged("WebActive");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LastWebOHQty", DbType = "Float NOT NULL")]
        public double LastWebOHQty
        {
            get
            {
                return this._LastWebOHQty;
            }
            set
            {
                if ((this._LastWebOHQty != value))
                {
                    this.SendPropertyChanging();
                    this._LastWebOHQty = value;
                    this.SendPropertyChanged("LastWebOHQty");
                }
            }
        }

        /// <summary>
        /// DateFromWeb and DateFromInv are nullable and are assigned only by callers; no setter in
        /// this class stamps them.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_DateFromWeb", DbType = "DateTime")]
        public System.Nullable<System.DateTime> DateFromWeb
        {
            get
            {
                return this._DateFromWeb;
            }
            set
            {
                if ((this._DateFromWeb != value))
                {
                    this.SendPropertyChanging();
                    this._DateFromWeb = value;
                    this.SendPropertyChanged("DateFromWeb");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_DateFromInv", DbType = "DateTime")]
        public System.Nullable<System.DateTime> DateFromInv
        {
            get
            {
                return this._DateFromInv;
            }
            set
            {
                if ((this._DateFromInv != value))
                {
                    this.SendPropertyChanging();
                    this._DateFromInv = value;
                    this.SendPropertyChanged("DateFromInv");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Discontinued", DbType = "Bit NOT NULL")]
        public bool Discontinued
        {
            get
            {
                return this._Discontinued;
            }
            set
            {
                if ((this._Discontinued != value))
                {
                    this.SendPropertyChanging();
                    this._Discontinued = value;
                    this.SendPropertyChanged("Discontinued");
                }
            }
        }

        /// <summary>
        /// CommissionPerc is a plain number. PayComm and the commission dates are stored
        /// separately, with no check that they agree.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CommissionPerc", DbType = "Float NOT NULL")]
        public double CommissionPerc
        {
            get
            {
                return this._CommissionPerc;
            }
            set
            {
                if ((this._CommissionPerc != value))
                {
                    this.SendPropertyChanging();
                    this._CommissionPerc = value;
                    this.SendPropertyChanged("CommissionPerc");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PayComm", DbType = "Bit NOT NULL")]
        public bool PayComm
        {
            get
            {
                return this._PayComm;
            }
            set
            {
                if ((this._PayComm != value))
                {
                    this.SendPropertyChanging();
                    this._PayComm = value;
                    this.SendPropertyChanged("PayComm");
                }
            }
        }

        /// <summary>
        /// The commission window dates, unlike the special-price dates, may be null. Either end can
        /// be open in the data.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CommissionDateFrom", DbType = "DateTime")]
        public System.Nullable<System.DateTime> CommissionDateFrom
        {
            get
            {
                return this._CommissionDateFrom;
            }
            set
            {
                if ((this._CommissionDateFrom != value))
                {
                    this.SendPropertyChanging();
                    this._CommissionDateFrom = value;
                    this.SendPropertyChanged("CommissionDateFrom");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CommissionDateTo", DbType = "DateTime")]
        public System.Nullable<System.DateTime> CommissionDateTo
        {
            get
            {
                return this._CommissionDateTo;
            }
            set
            {
                if ((this._CommissionDateTo != value))
                {
                    this.SendPropertyChanging();
                    this._CommissionDateTo = value;
                    this.SendPropertyChanged("CommissionDateTo");
                }
            }
        }

        /// <summary>
        /// NotTally is a flag only.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_NotTally", DbType = "Bit NOT NULL")]
        public bool NotTally
        {
            get
            {
                return this._NotTally;
            }
            set
            {
                if ((this._NotTally != value))
                {
                    this.SendPropertyChanging();
                    this._NotTally = value;
                    this.SendPropertyChanged("NotTally");
                }
            }
        }

        /// <summary>
        /// ConsOHQty at item level and ConsOHQty on each warehouse row are independent columns.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ConsOHQty", DbType = "Float NOT NULL")]
        public double ConsOHQty
        {
            get
            {
                return this._ConsOHQty;
            }
            set
            {
                if ((this._ConsOHQty != value))
                {
                    this.SendPropertyChanging();
                    this._ConsOHQty = value;
                    this.SendPropertyChanged("ConsOHQty");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ConsOOQty", DbType = "Float NOT NULL")]
        public double ConsOOQty
        {
            get
            {
                return this._ConsOOQty;
            }
            set
            {
                if ((this._ConsOOQty != value))
                {
                    this.SendPropertyChanging();
                    this._ConsOOQty = value;
                    this.SendPropertyChanged("ConsOOQty");
                }
            }
        }

        /// <summary>
        /// TaxType is limited to NVarChar(20). The setter stores any length given.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_TaxType", DbType = "NVarChar(20)")]
        public string TaxType
        {
            get
            {
                return this._TaxType;
            }
            set
            {
                if ((this._TaxType != value))
                {
                    this.SendPropertyChanging();
                    this._TaxType = value;
                    this.SendPropertyChanged("TaxType");
                }
            }
        }

        /// <summary>
        /// Units is Float NOT NULL and separate from the Unit text column.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Units", DbType = "Float NOT NULL")]
        public double Units
        {
            get
            {
                return this._Units;
            }
            set
            {
                if ((this._Units != value))
                {
                    this.SendPropertyChanging();
                    this._Units = value;
                    this.SendPropertyChanged("Units");
                }
            }
        }

        /// <summary>
        /// FAAction is NVarChar(MAX), while FAType and FAModel are NVarChar(150).
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_FAAction", DbType = "NVarChar(MAX)")]
        public string FAAction
        {
            get
            {
                return this._FAAction;
            }
            set
            {
                if ((this._FAAction != value))
                {
                    this.SendPropertyChanging();
                    this._FAAction = value;
                    this.SendPropertyChanged("FAAction");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_FAType", DbType = "NVarChar(150)")]
        public string FAType
        {
            get
            {
                return this._FAType;
            }
            set
            {
                if ((this._FAType != value))
                {
                    this.SendPropertyChanging();
                    this._FAType = value;
                    this.SendPropertyChanged("FAType");
                }
            }
        }

        /// <summary>
        /// May be null; copies keep it as it is.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_FACalibreCode", DbType = "Int")]
        public System.Nullable<int> FACalibreCode
        {
            get
            {
                return this._FACalibreCode;
            }
            set
            {
                // Lifted int? comparison: null to 0 or 0 to null raises both events; null to null
                // does not.
                if ((this._FACalibreCode != value))
                {
                    this.SendPropertyChanging();
                    this._FACalibreCode = value;
                    this.SendPropertyChanged("FACalibreCode");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_FAModel", DbType = "NVarChar(150)")]
        public string FAModel
        {
            get
            {
                return this._FAModel;
            }
            set
            {
                if ((this._FAModel != value))
                {
                    this.SendPropertyChanging();
                    this._FAModel = value;
                    this.SendPropertyChanged("FAModel");
                }
            }
        }

        /// <summary>
        /// LastActionDate is not set by any member here when FAAction or MasterAction changes.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LastActionDate", DbType = "DateTime")]
        public System.Nullable<System.DateTime> LastActionDate
        {
            get
            {
                return this._LastActionDate;
            }
            set
            {
                if ((this._LastActionDate != value))
                {
                    this.SendPropertyChanging();
                    this._LastActionDate = value;
                    this.SendPropertyChanged("LastActionDate");
                }
            }
        }

        /// <summary>
        /// MasterAction is a plain flag.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_MasterAction", DbType = "Bit NOT NULL")]
        public bool MasterAction
        {
            get
            {
                return this._MasterAction;
            }
            set
            {
                if ((this._MasterAction != value))
                {
                    this.SendPropertyChanging();
                    this._MasterAction = value;
                    this.SendPropertyChanged("MasterAction");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_BarcodeChanged", DbType = "Bit NOT NULL")]
        public bool BarcodeChanged
        {
            get
            {
                return this._BarcodeChanged;
            }
            set
            {
                if ((this._BarcodeChanged != value))
                {
                    this.SendPropertyChanging();
                    this._BarcodeChanged = value;
                    this.SendPropertyChanged("BarcodeChanged");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SellingChanged", DbType = "Bit NOT NULL")]
        public bool SellingChanged
        {
            get
            {
                return this._SellingChanged;
            }
            set
            {
                if ((this._SellingChanged != value))
                {
                    this.SendPropertyChanging();
                    this._SellingChanged = value;
                    this.SendPropertyChanged("SellingChanged");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ItemcodeChanged", DbType = "Bit NOT NULL")]
        public bool ItemcodeChanged
        {
            get
            {
                return this._ItemcodeChanged;
            }
            set
            {
                if ((this._ItemcodeChanged != value))
                {
                    this.SendPropertyChanging();
                    this._ItemcodeChanged = value;
                    this.SendPropertyChanged("ItemcodeChanged");
                }
            }
        }

        /// <summary>
        /// NVarChar(50), the same length as PartNumber. This setter does not touch ItemcodeChanged.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ItemcodeFrom", DbType = "NVarChar(50)")]
        public string ItemcodeFrom
        {
            get
            {
                return this._ItemcodeFrom;
            }
            set
            {
                if ((this._ItemcodeFrom != value))
                {
                    this.SendPropertyChanging();
                    this._ItemcodeFrom = value;
                    this.SendPropertyChanged("ItemcodeFrom");
                }
            }
        }

        /// <summary>
        /// The warehouse, colour and size sets are one-sided: those rows carry no reference back.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "Inventory_InventoryWarehouse", Storage = "_InventoryWarehouses", ThisKey = "PartNumber", OtherKey = "PartNumber")]
        public EntitySet<InventoryWarehouse> InventoryWarehouses
        {
            // Returns the same set object every time. Enumerating it on an Inventory tracked by a
            // DataContext with deferred loading loads the matching rows on first use; on a
            // detached instance it holds only rows added in code.
            get
            {
                return this._InventoryWarehouses;
            }
            set
            {
                // Assign replaces the set's contents with the items of value while keeping this
                // set instance. The warehouse set has no callbacks, so the replaced and added rows
                // are not told of the change.
                this._InventoryWarehouses.Assign(value);
            }
        }

        /// <summary>
        /// Alias rows match on their Itemcode column against this item's PartNumber. Their column
        /// name differs from this key's name.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "Inventory1_InventoryAlia", Storage = "_InventoryAlias", ThisKey = "PartNumber", OtherKey = "Itemcode")]
        public EntitySet<PribeNia.InventoryAlia> InventoryAlias
        {
            get
            {
                return this._InventoryAlias;
            }
            set
            {
                // Through Assign, each alias row taken out of the set passes through
                // detach_InventoryAlias and each row put in passes through attach_InventoryAlias.
                // This keeps every alias's Inventory reference pointing at the item whose set
                // holds it.
                this._InventoryAlias.Assign(value);
            }
        }

        /// <summary>
        /// Colour rows match on Itemcode. Because the set has no callbacks, a row added here must
        /// already carry this item's PartNumber in Itemcode to match once the data is read back.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "Inventory_InventoryColour", Storage = "_InventoryColours", ThisKey = "PartNumber", OtherKey = "Itemcode")]
        public EntitySet<InventoryColour> InventoryColours
        {
            get
            {
                return this._InventoryColours;
            }
            set
            {
                this._InventoryColours.Assign(value);
            }
        }

        /// <summary>
        /// Size rows use the same Itemcode key as colour rows and, like them, get no back reference
        /// when added.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "Inventory_InventorySize", Storage = "_InventorySizes", ThisKey = "PartNumber", OtherKey = "Itemcode")]
        public EntitySet<InventorySize> InventorySizes
        {
            get
            {
                return this._InventorySizes;
            }
            set
            {
                this._InventorySizes.Assign(value);
            }
        }

        /// <summary>
        /// Alt-number rows match on their own PartNumber column, unlike the alias rows, which match
        /// on Itemcode.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "Inventory1_InventoryAltNumber", Storage = "_InventoryAltNumbers", ThisKey = "PartNumber", OtherKey = "PartNumber")]
        public EntitySet<PribeNia.InventoryAltNumber> InventoryAltNumbers
        {
            get
            {
                return this._InventoryAltNumbers;
            }
            set
            {
                // Assign runs the alt-number attach and detach callbacks for the rows it adds and
                // removes.
                this._InventoryAltNumbers.Assign(value);
            }
        }

        /// <summary>
        /// LINQ to SQL subscribes to this event on objects it tracks so it can copy their original
        /// values before the first change.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;

        /// <summary>
        /// Raised with the column's property name after each change. UI bindings and other
        /// listeners react to it.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Virtual, so a subclass can add work before a change. With no subscribers, as on an
        /// instance no DataContext or binding has seen, it does nothing.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Unlike the changing event, it allocates new args on each call so that the property name
        /// can be carried.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Called by the alias EntitySet whenever a row enters it. Raising PropertyChanging on this
        /// Inventory first lets a tracking DataContext record this item's state before the
        /// association changes; the alias row is then pointed at this item.
        /// </summary>
        private void attach_InventoryAlias(PribeNia.InventoryAlia entity)
        {
            this.SendPropertyChanging();
            entity.Inventory = this;
        }

        /// <summary>
        /// Called by the alias set when a row leaves it. It announces the change on this item, then
        /// clears the row's Inventory reference so the row no longer names this item as its owner.
        /// </summary>
        private void detach_InventoryAlias(PribeNia.InventoryAlia entity)
        {
            this.SendPropertyChanging();
            entity.Inventory = null;
        }

        /// <summary>
        /// Does the same for alt-number rows as attach_InventoryAlias does for aliases.
        /// </summary>
        private void attach_InventoryAltNumbers(PribeNia.InventoryAltNumber entity)
        {
            this.SendPropertyChanging();
            entity.Inventory = this;
        }

        /// <summary>
        /// Runs when an alt-number row is removed from the set. It sets that row's Inventory to
        /// null after announcing the change.
        /// </summary>
        private void detach_InventoryAltNumbers(PribeNia.InventoryAltNumber entity)
        {
            this.SendPropertyChanging();
            entity.Inventory = null;
        }
    }

    /// <summary>
    /// Stock of one item in one warehouse; an item has at most one row per warehouse.
    /// </summary>
    [Table(Name = "dbo.InventoryWarehouse")]
    public class InventoryWarehouse : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// This shared empty-name args object belongs to InventoryWarehouse alone. It plays the
        /// same role for warehouse rows as the one in Inventory.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// PartNumber and WareHouse together form the key, so one item can have many warehouse
        /// rows. A second row with the same pair is rejected by the primary key on insert.
        /// </summary>
        private string _PartNumber;

        private string _WareHouse;

        private double _OnHandQty;

        private double _OnOrderQty;

        /// <summary>
        /// A per-warehouse ConsOHQty, kept apart from Inventory.ConsOHQty.
        /// </summary>
        private double _ConsOHQty;

        /// <summary>
        /// Non-nullable here, so an unset cost reads and saves as 0 rather than NULL.
        /// </summary>
        private double _LastReceivedCost;

        private string _Location;

        private bool _Active;

        private bool _Deleted;

        /// <summary>
        /// Nullable date of the last on-hand update. Setting OnHandQty does not stamp it.
        /// </summary>
        private System.Nullable<System.DateTime> _DateOHUpdated;

        /// <summary>
        /// Part of the composite key and the column the Inventory.InventoryWarehouses association
        /// joins on. Changing it on a tracked row is a change of identity.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PartNumber", DbType = "NVarChar(50) NOT NULL", CanBeNull = false, IsPrimaryKey = true)]
        public string PartNumber
        {
            get
            {
                return this._PartNumber;
            }
            set
            {
                if ((this._PartNumber != value))
                {
                    this.SendPropertyChanging();
                    this._PartNumber = value;
                    this.SendPropertyChanged("PartNumber");
                }
            }
        }

        /// <summary>
        /// The second key column. Because it is part of the row's identity, moving stock to another
        /// warehouse cannot be done by editing this value on a tracked row.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_WareHouse", DbType = "NVarChar(50) NOT NULL", CanBeNull = false, IsPrimaryKey = true)]
        public string WareHouse
        {
            get
            {
                return this._WareHouse;
            }
            set
            {
                if ((this._WareHouse != value))
                {
                    this.SendPropertyChanging();
                    this._WareHouse = value;
                    this.SendPropertyChanged("WareHouse");
                }
            }
        }

        /// <summary>
        /// The on-hand figure for this warehouse only. Changes here are not added into
        /// Inventory.OnHandQty by this class.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_OnHandQty", DbType = "Float NOT NULL")]
        public double OnHandQty
        {
            get
            {
                return this._OnHandQty;
            }
            set
            {
                // Exact double comparison, as in Inventory: a recomputed value that differs in its
                // last bit still raises both events.
                if ((this._OnHandQty != value))
                {
                    this.SendPropertyChanging();
                    this._OnHandQty = value;
                    this.SendPropertyChanged("OnHandQty");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_OnOrderQty", DbType = "Float NOT NULL")]
        public double OnOrderQty
        {
            get
            {
                return this._OnOrderQty;
            }
            set
            {
                if ((this._OnOrderQty != value))
                {
                    this.SendPropertyChanging();
                    this._OnOrderQty = value;
                    this.SendPropertyChanged("OnOrderQty");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ConsOHQty", DbType = "Float NOT NULL")]
        public double ConsOHQty
        {
            get
            {
                return this._ConsOHQty;
            }
            set
            {
                if ((this._ConsOHQty != value))
                {
                    this.SendPropertyChanging();
                    this._ConsOHQty = value;
                    this.SendPropertyChanged("ConsOHQty");
                }
            }
        }

        /// <summary>
        /// Float NOT NULL. Writing a nullable cost from Inventory here needs a value for the null
        /// case.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LastReceivedCost", DbType = "Float NOT NULL")]
        public double LastReceivedCost
        {
            get
            {
                return this._LastReceivedCost;
            }
            set
            {
                if ((this._LastReceivedCost != value))
                {
                    this.SendPropertyChanging();
                    this._LastReceivedCost = value;
                    this.SendPropertyChanged("LastReceivedCost");
                }
            }
        }

        /// <summary>
        /// The bin or shelf text for this warehouse row. It is independent of Inventory.Location.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Location", DbType = "NVarChar(50)")]
        public string Location
        {
            get
            {
                return this._Location;
            }
            set
            {
                if ((this._Location != value))
                {
                    this.SendPropertyChanging();
                    this._Location = value;
                    this.SendPropertyChanged("Location");
                }
            }
        }

        /// <summary>
        /// Active and Deleted on a warehouse row are separate from the item's own Active and
        /// Deleted flags.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Active", DbType = "Bit NOT NULL")]
        public bool Active
        {
            get
            {
                return this._Active;
            }
            set
            {
                if ((this._Active != value))
                {
                    this.SendPropertyChanging();
                    this._Active = value;
                    this.SendPropertyChanged("Active");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Deleted", DbType = "Bit NOT NULL")]
        public bool Deleted
        {
            get
            {
                return this._Deleted;
            }
            set
            {
                if ((this._Deleted != value))
                {
                    this.SendPropertyChanging();
                    this._Deleted = value;
                    this.SendPropertyChanged("Deleted");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_DateOHUpdated", DbType = "DateTime")]
        public System.Nullable<System.DateTime> DateOHUpdated
        {
            get
            {
                return this._DateOHUpdated;
            }
            set
            {
                // Lifted DateTime? comparison: null to a date raises both events, and a date that
                // differs only in DateTime.Kind counts as unchanged.
                if ((this._DateOHUpdated != value))
                {
                    this.SendPropertyChanging();
                    this._DateOHUpdated = value;
                    this.SendPropertyChanged("DateOHUpdated");
                }
            }
        }

        /// <summary>
        /// InventoryWarehouse declares its own events. Warehouse rows do not raise anything on
        /// their Inventory.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Same logic as Inventory.SendPropertyChanging, but over this row's own handlers and
        /// shared args.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Raises the named PropertyChanged event for a warehouse row.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <summary>
    /// A colour an item comes in, keyed on the item code and colour code.
    /// </summary>
    [Table(Name = "dbo.InventoryColour")]
    public class InventoryColour : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// This empty-name args object is shared by all InventoryColour instances.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// Itemcode and ColourCode together form the key, so an item can list many colours but each
        /// colour code only once.
        /// </summary>
        private string _Itemcode;

        private string _ColourCode;

        private string _ColourDesc;

        /// <summary>
        /// Itemcode is the column Inventory.InventoryColours joins against Inventory.PartNumber.
        /// Since the row holds no reference back, this value is its only link to the item.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Itemcode", DbType = "NVarChar(50) NOT NULL", CanBeNull = false, IsPrimaryKey = true)]
        public string Itemcode
        {
            get
            {
                return this._Itemcode;
            }
            set
            {
                if ((this._Itemcode != value))
                {
                    this.SendPropertyChanging();
                    this._Itemcode = value;
                    this.SendPropertyChanged("Itemcode");
                }
            }
        }

        /// <summary>
        /// ColourCode is the second key column. A duplicate Itemcode and ColourCode pair is refused
        /// by the primary key when inserted.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ColourCode", DbType = "NVarChar(50) NOT NULL", CanBeNull = false, IsPrimaryKey = true)]
        public string ColourCode
        {
            get
            {
                return this._ColourCode;
            }
            set
            {
                if ((this._ColourCode != value))
                {
                    this.SendPropertyChanging();
                    this._ColourCode = value;
                    this.SendPropertyChanged("ColourCode");
                }
            }
        }

        /// <summary>
        /// ColourDesc is not part of the key, so changing it is an ordinary update. NVarChar(100)
        /// is not checked by the setter.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ColourDesc", DbType = "NVarChar(100)")]
        public string ColourDesc
        {
            get
            {
                return this._ColourDesc;
            }
            set
            {
                if ((this._ColourDesc != value))
                {
                    this.SendPropertyChanging();
                    this._ColourDesc = value;
                    this.SendPropertyChanged("ColourDesc");
                }
            }
        }

        /// <summary>
        /// Events for colour rows only; nothing here forwards them to the owning Inventory.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanging for a colour row with the shared args, so a tracker can copy
        /// this row's values before the change.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Sends the changed property's name for a colour row.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <summary>
    /// A size an item comes in, keyed on the item code and size.
    /// </summary>
    [Table(Name = "dbo.InventorySize")]
    public class InventorySize : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Shared empty-name args for InventorySize instances.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// Itemcode and Size form a composite key, so one item can list many sizes, each only once.
        /// </summary>
        private string _Itemcode;

        private string _Size;

        private string _SizeDesc;

        /// <summary>
        /// Itemcode is the join column for Inventory.InventorySizes against PartNumber, and it is
        /// the row's only link to its item.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Itemcode", DbType = "NVarChar(50) NOT NULL", CanBeNull = false, IsPrimaryKey = true)]
        public string Itemcode
        {
            get
            {
                return this._Itemcode;
            }
            set
            {
                if ((this._Itemcode != value))
                {
                    this.SendPropertyChanging();
                    this._Itemcode = value;
                    this.SendPropertyChanged("Itemcode");
                }
            }
        }

        /// <summary>
        /// Size is text in NVarChar(50), not a number, so sizes compare and sort as strings: "10"
        /// sorts before "9".
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Size", DbType = "NVarChar(50) NOT NULL", CanBeNull = false, IsPrimaryKey = true)]
        public string Size
        {
            get
            {
                return this._Size;
            }
            set
            {
                if ((this._Size != value))
                {
                    this.SendPropertyChanging();
                    this._Size = value;
                    this.SendPropertyChanged("Size");
                }
            }
        }

        /// <summary>
        /// SizeDesc is not part of the key. Editing it updates the row in place.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SizeDesc", DbType = "NVarChar(100)")]
        public string SizeDesc
        {
            get
            {
                return this._SizeDesc;
            }
            set
            {
                if ((this._SizeDesc != value))
                {
                    this.SendPropertyChanging();
                    this._SizeDesc = value;
                    this.SendPropertyChanged("SizeDesc");
                }
            }
        }

        /// <summary>
        /// Events for size rows only.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanging for a size row so a tracker can record its original values
        /// first.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Sends the named PropertyChanged event for a size row after the new value is stored.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
