/*
 * Maps goods received vouchers and their lines to dbo.GRVHeader and dbo.GRVLine for LINQ to SQL,
 * linked one-to-many on GRVNumber. In both classes a setter acts only when the value differs,
 * raising PropertyChanging before storing and PropertyChanged after. The link is kept consistent
 * from both ends. Adding a line to a header's GRVLines calls the line's GRVHeader setter, which
 * moves the line between the old and new headers' sets and copies the header's GRVNumber. Once a
 * line's header reference is loaded or assigned, its GRVNumber changes only through GRVHeader.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace MelvinixDataLib
{
    /// <summary>
    /// A goods received voucher, with its lines.
    /// </summary>
    [Table(Name = "dbo.GRVHeader")]
    public class GRVHeader : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Shared empty-named arguments reused by every SendPropertyChanging call on a header;
        /// listeners are told that something is changing, not what.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// Backing fields named by the Storage settings below; LINQ to SQL writes them directly
        /// when loading a row, so loading raises no change events.
        /// </summary>
        private string _GRVNumber;

        private string _SupplierNumber;

        private string _InvoiceNo;

        private string _OrderNumber;

        /// <summary>
        /// Holds this header's lines; it is created once in the constructor and the setter below
        /// keeps the same instance, so the attach and detach callbacks stay wired for the header's
        /// lifetime.
        /// </summary>
        private EntitySet<GRVLine> _GRVLines;

        public GRVHeader()
        {
            // The two callbacks run when a line enters or leaves the set and push that change onto
            // the line's GRVHeader reference.
            this._GRVLines = new EntitySet<GRVLine>(new Action<GRVLine>(this.attach_GRVLines), new Action<GRVLine>(this.detach_GRVLines));
        }

        /// <summary>
        /// Primary key and the ThisKey of the association, so lines match this header by holding
        /// the same value in their own GRVNumber.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_GRVNumber", DbType = "NVarChar(30) NOT NULL", CanBeNull = false, IsPrimaryKey = true)]
        public string GRVNumber
        {
            get
            {
                return this._GRVNumber;
            }
            set
            {
                if ((this._GRVNumber != value))
                {
                    this.SendPropertyChanging();
                    this._GRVNumber = value;
                    this.SendPropertyChanged("GRVNumber");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SupplierNumber", DbType = "NVarChar(30)")]
        public string SupplierNumber
        {
            get
            {
                return this._SupplierNumber;
            }
            set
            {
                if ((this._SupplierNumber != value))
                {
                    this.SendPropertyChanging();
                    this._SupplierNumber = value;
                    this.SendPropertyChanged("SupplierNumber");
                }
            }
        }

        /// <summary>
        /// InvoiceNo allows up to 50 characters and the other header text columns 30; these setters
        /// do not check length, so an overlong value is only caught when the database stores it.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_InvoiceNo", DbType = "NVarChar(50)")]
        public string InvoiceNo
        {
            get
            {
                return this._InvoiceNo;
            }
            set
            {
                if ((this._InvoiceNo != value))
                {
                    this.SendPropertyChanging();
                    this._InvoiceNo = value;
                    this.SendPropertyChanged("InvoiceNo");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_OrderNumber", DbType = "NVarChar(30)")]
        public string OrderNumber
        {
            get
            {
                return this._OrderNumber;
            }
            set
            {
                if ((this._OrderNumber != value))
                {
                    this.SendPropertyChanging();
                    this._OrderNumber = value;
                    this.SendPropertyChanged("OrderNumber");
                }
            }
        }

        /// <summary>
        /// Header side of the association: the lines whose GRVNumber equals this header's
        /// GRVNumber; the foreign key itself is declared on GRVLine.GRVHeader.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "GRVHeader_GRVLine", Storage = "_GRVLines", ThisKey = "GRVNumber", OtherKey = "GRVNumber")]
        public EntitySet<GRVLine> GRVLines
        {
            get
            {
                return this._GRVLines;
            }
            set
            {
                // Assign copies the given lines into the existing set instead of swapping in a new
                // object, so the callbacks from the constructor keep working for lines set this
                // way.
                this._GRVLines.Assign(value);
            }
        }

        /// <summary>
        /// A DataContext tracking a header listens to PropertyChanging to learn that the header has
        /// been modified.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Notifies before any change; also called from attach_GRVLines and detach_GRVLines, so
        /// adding or removing a line reports the header itself as changing even though none of its
        /// columns change.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Runs when a line is added to GRVLines: marks the header as changing, then points the
        /// line back at this header, and the line's setter copies this header's GRVNumber into it.
        /// </summary>
        private void attach_GRVLines(GRVLine entity)
        {
            this.SendPropertyChanging();
            entity.GRVHeader = this;
        }

        /// <summary>
        /// Runs when a line is removed from GRVLines. When the removal starts from the header's
        /// set, the line's setter clears its reference and sets its GRVNumber to null, so the line
        /// no longer belongs to any voucher.
        /// </summary>
        private void detach_GRVLines(GRVLine entity)
        {
            this.SendPropertyChanging();
            entity.GRVHeader = null;
        }
    }

    /// <summary>
    /// One received line of a goods received voucher.
    /// </summary>
    [Table(Name = "dbo.GRVLine")]
    public class GRVLine : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Same shared empty-named arguments as on GRVHeader, reused for every change notice on a
        /// line.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// Backing fields for the line's columns, written directly by LINQ to SQL when a row is
        /// loaded. The double and bool ones map to NOT NULL columns, so a new line starts with 0
        /// and false in them.
        /// </summary>
        private int _GLineID;

        private string _GRVNumber;

        private string _PartNumber;

        private string _Description;

        private bool _BackOrder;

        private double _Qty;

        private double _Price;

        private double _Total;

        private string _Warehouse;

        private string _InventoryType;

        private bool _ShortSupply;

        private bool _NotONotR;

        private double _BOQty;

        private string _BONumber;

        private double _Discount;

        private double _DiscountedTotal;

        private double _LastReceivedCost;

        private double _CurrentMarkup;

        private double _CurrentSelling;

        private double _SuggestedRetail;

        private bool _IsFromPO;

        private double _CurrentOnHand;

        private double _TAX;

        private bool _IsAlias;

        private string _Colour;

        private string _Size;

        private string _AliasItemcode;

        /// <summary>
        /// Reference to the owning header; its HasLoadedOrAssignedValue flag decides whether
        /// GRVNumber may still be set directly.
        /// </summary>
        private EntityRef<GRVHeader> _GRVHeader;

        public GRVLine()
        {
            // Starts empty with HasLoadedOrAssignedValue false, so a new line can take a GRVNumber
            // directly until a header is assigned or loaded.
            this._GRVHeader = default(EntityRef<GRVHeader>);
        }

        /// <summary>
        /// Identity key filled by the database: IsDbGenerated keeps it out of the insert, and
        /// AutoSync.OnInsert reads the new value back into _GLineID afterwards, so it stays 0 on a
        /// line not yet submitted.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_GLineID", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        public int GLineID
        {
            get
            {
                return this._GLineID;
            }
            set
            {
                if ((this._GLineID != value))
                {
                    this.SendPropertyChanging();
                    this._GLineID = value;
                    this.SendPropertyChanged("GLineID");
                }
            }
        }

        /// <summary>
        /// Foreign-key column matching GRVHeader.GRVNumber; kept in step with the GRVHeader
        /// reference by that property's setter.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_GRVNumber", DbType = "NVarChar(30)")]
        public string GRVNumber
        {
            get
            {
                return this._GRVNumber;
            }
            set
            {
                // Assigning the same value, for example "G1" over "G1", skips the check below, so
                // re-setting the current number never throws even when a header is attached.
                if ((this._GRVNumber != value))
                {
                    // Once a header object is attached or loaded, the number must follow it.
                    // Setting a different number directly would leave key and reference
                    // disagreeing, so the setter throws and the line has to be moved by assigning
                    // GRVHeader instead.
                    if (this._GRVHeader.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._GRVNumber = value;
                    this.SendPropertyChanged("GRVNumber");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PartNumber", DbType = "NVarChar(50)")]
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
        /// NVarChar(MAX) sets no length limit, unlike the line's other text columns, which are
        /// capped at 30 or 50 characters by their DbType.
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
        /// Bit NOT NULL maps to a plain bool, so a line always holds true or false here, never
        /// null.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_BackOrder", DbType = "Bit NOT NULL")]
        public bool BackOrder
        {
            get
            {
                return this._BackOrder;
            }
            set
            {
                if ((this._BackOrder != value))
                {
                    this.SendPropertyChanging();
                    this._BackOrder = value;
                    this.SendPropertyChanged("BackOrder");
                }
            }
        }

        /// <summary>
        /// Double columns compare with !=, so assigning 2 over 2.0 raises no events, while any
        /// different value, however small the difference, counts as a change.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Qty", DbType = "Float NOT NULL")]
        public double Qty
        {
            get
            {
                return this._Qty;
            }
            set
            {
                if ((this._Qty != value))
                {
                    this.SendPropertyChanging();
                    this._Qty = value;
                    this.SendPropertyChanged("Qty");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Price", DbType = "Float NOT NULL")]
        public double Price
        {
            get
            {
                return this._Price;
            }
            set
            {
                if ((this._Price != value))
                {
                    this.SendPropertyChanging();
                    this._Price = value;
                    this.SendPropertyChanged("Price");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Total", DbType = "Float NOT NULL")]
        public double Total
        {
            get
            {
                return this._Total;
            }
            set
            {
                if ((this._Total != value))
                {
                    this.SendPropertyChanging();
                    this._Total = value;
                    this.SendPropertyChanged("Total");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Warehouse", DbType = "NVarChar(50)")]
        public string Warehouse
        {
            get
            {
                return this._Warehouse;
            }
            set
            {
                if ((this._Warehouse != value))
                {
                    this.SendPropertyChanging();
                    this._Warehouse = value;
                    this.SendPropertyChanged("Warehouse");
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ShortSupply", DbType = "Bit NOT NULL")]
        public bool ShortSupply
        {
            get
            {
                return this._ShortSupply;
            }
            set
            {
                if ((this._ShortSupply != value))
                {
                    this.SendPropertyChanging();
                    this._ShortSupply = value;
                    this.SendPropertyChanged("ShortSupply");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_NotONotR", DbType = "Bit NOT NULL")]
        public bool NotONotR
        {
            get
            {
                return this._NotONotR;
            }
            set
            {
                if ((this._NotONotR != value))
                {
                    this.SendPropertyChanging();
                    this._NotONotR = value;
                    this.SendPropertyChanged("NotONotR");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_BOQty", DbType = "Float NOT NULL")]
        public double BOQty
        {
            get
            {
                return this._BOQty;
            }
            set
            {
                if ((this._BOQty != value))
                {
                    this.SendPropertyChanging();
                    this._BOQty = value;
                    this.SendPropertyChanged("BOQty");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_BONumber", DbType = "NVarChar(30)")]
        public string BONumber
        {
            get
            {
                return this._BONumber;
            }
            set
            {
                if ((this._BONumber != value))
                {
                    this.SendPropertyChanging();
                    this._BONumber = value;
                    this.SendPropertyChanged("BONumber");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Discount", DbType = "Float NOT NULL")]
        public double Discount
        {
            get
            {
                return this._Discount;
            }
            set
            {
                if ((this._Discount != value))
                {
                    this.SendPropertyChanging();
                    this._Discount = value;
                    this.SendPropertyChanged("Discount");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_DiscountedTotal", DbType = "Float NOT NULL")]
        public double DiscountedTotal
        {
            get
            {
                return this._DiscountedTotal;
            }
            set
            {
                if ((this._DiscountedTotal != value))
                {
                    this.SendPropertyChanging();
                    this._DiscountedTotal = value;
                    this.SendPropertyChanged("DiscountedTotal");
                }
            }
        }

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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CurrentMarkup", DbType = "Float NOT NULL")]
        public double CurrentMarkup
        {
            get
            {
                return this._CurrentMarkup;
            }
            set
            {
                if ((this._CurrentMarkup != value))
                {
                    this.SendPropertyChanging();
                    this._CurrentMarkup = value;
                    this.SendPropertyChanged("CurrentMarkup");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CurrentSelling", DbType = "Float NOT NULL")]
        public double CurrentSelling
        {
            get
            {
                return this._CurrentSelling;
            }
            set
            {
                if ((this._CurrentSelling != value))
                {
                    this.SendPropertyChanging();
                    this._CurrentSelling = value;
                    this.SendPropertyChanged("CurrentSelling");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SuggestedRetail", DbType = "Float NOT NULL")]
        public double SuggestedRetail
        {
            get
            {
                return this._SuggestedRetail;
            }
            set
            {
                if ((this._SuggestedRetail != value))
                {
                    this.SendPropertyChanging();
                    this._SuggestedRetail = value;
                    this.SendPropertyChanged("SuggestedRetail");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_IsFromPO", DbType = "Bit NOT NULL")]
        public bool IsFromPO
        {
            get
            {
                return this._IsFromPO;
            }
            set
            {
                if ((this._IsFromPO != value))
                {
                    this.SendPropertyChanging();
                    this._IsFromPO = value;
                    this.SendPropertyChanged("IsFromPO");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CurrentOnHand", DbType = "Float NOT NULL")]
        public double CurrentOnHand
        {
            get
            {
                return this._CurrentOnHand;
            }
            set
            {
                if ((this._CurrentOnHand != value))
                {
                    this.SendPropertyChanging();
                    this._CurrentOnHand = value;
                    this.SendPropertyChanged("CurrentOnHand");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_TAX", DbType = "Float NOT NULL")]
        public double TAX
        {
            get
            {
                return this._TAX;
            }
            set
            {
                if ((this._TAX != value))
                {
                    this.SendPropertyChanging();
                    this._TAX = value;
                    this.SendPropertyChanged("TAX");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_IsAlias", DbType = "Bit NOT NULL")]
        public bool IsAlias
        {
            get
            {
                return this._IsAlias;
            }
            set
            {
                if ((this._IsAlias != value))
                {
                    this.SendPropertyChanging();
                    this._IsAlias = value;
                    this.SendPropertyChanged("IsAlias");
                }
            }
        }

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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Size", DbType = "NVarChar(50)")]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_AliasItemcode", DbType = "NVarChar(50)")]
        public string AliasItemcode
        {
            get
            {
                return this._AliasItemcode;
            }
            set
            {
                if ((this._AliasItemcode != value))
                {
                    this.SendPropertyChanging();
                    this._AliasItemcode = value;
                    this.SendPropertyChanged("AliasItemcode");
                }
            }
        }

        /// <summary>
        /// Foreign-key side of the GRVHeader_GRVLine association: ThisKey GRVNumber on the line
        /// points at GRVNumber on the header.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "GRVHeader_GRVLine", Storage = "_GRVHeader", ThisKey = "GRVNumber", OtherKey = "GRVNumber", IsForeignKey = true)]
        public GRVHeader GRVHeader
        {
            get
            {
                // Returns the referenced header; for a line read through a DataContext with
                // deferred loading enabled, this may query the database the first time.
                return this._GRVHeader.Entity;
            }
            set
            {
                // Remembered so the line can be taken out of the old header's set after the
                // reference is cleared.
                GRVHeader previousValue = this._GRVHeader.Entity;
                // Proceeds when the header differs or when the reference has never been set, so
                // even a first assignment of null runs. On a new line with GRVNumber "G1", setting
                // GRVHeader to null clears GRVNumber and marks the reference assigned; after that,
                // setting GRVNumber throws.
                if (((previousValue != value)
                            || (this._GRVHeader.HasLoadedOrAssignedValue == false)))
                {
                    // The notice goes out before either side of the link changes, so a tracker
                    // sees the line's state before the move.
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The reference is cleared before the line is removed from the old
                        // header's set. Remove calls detach_GRVLines, which sets this property to
                        // null, and that nested call then finds no previous header and does
                        // nothing instead of removing again.
                        this._GRVHeader.Entity = null;
                        previousValue.GRVLines.Remove(this);
                    }
                    // Stored before adding to the new header's set. When Add calls attach_GRVLines
                    // and that sets this property to the same header, the nested call sees the
                    // value already assigned and stops.
                    this._GRVHeader.Entity = value;
                    if ((value != null))
                    {
                        value.GRVLines.Add(this);
                        // Written to the field, not through the GRVNumber setter, which would
                        // throw now that the reference holds a value; this also means no separate
                        // GRVNumber change event is raised.
                        this._GRVNumber = value.GRVNumber;
                    }
                    else
                    {
                        // With no header the foreign key becomes null, so the line belongs to no
                        // voucher until a header is assigned.
                        this._GRVNumber = default(string);
                    }
                    // A single PropertyChanged, named GRVHeader, covers both the reference and the
                    // copied GRVNumber.
                    this.SendPropertyChanged("GRVHeader");
                }
            }
        }

        /// <summary>
        /// A DataContext tracking a line listens here to learn that the line has been modified.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the empty-named PropertyChanging only when a handler is attached; the GRVHeader
        /// setter and every column setter call it before storing.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Builds new arguments with the given name on each call; called after the field is stored.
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
