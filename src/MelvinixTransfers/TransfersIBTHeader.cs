/*
 * Maps the transfer header, line and serial-number tables to LINQ to SQL entities whose setters
 * raise change notifications only when a value actually differs. A listening DataContext uses
 * PropertyChanging to snapshot an entity before its first edit, then compares against that
 * snapshot to build updates at SubmitChanges. Header and lines are joined on IBTNumber from both
 * sides: the header's EntitySet calls attach and detach, which set each line's TransfersIBTHeader,
 * and that setter keeps the line's IBTNumber and both collections in step. Once a line's header
 * reference is loaded or assigned, its key can change only through that reference.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace MelvinixTransfers
{
    /// <summary>
    /// An inter-branch transfer (IBT) of stock to the branch named by its customer, with its lines.
    /// </summary>
    [Table(Name = "dbo.TransfersIBTHeader")]
    public class TransfersIBTHeader : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One shared args object with an empty property name serves every PropertyChanging raise,
        /// so the event says that the entity is about to change but never which member.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// Primary key; each line of this transfer carries a copy of it in its own IBTNumber
        /// column.
        /// </summary>
        private string _IBTNumber;

        /// <summary>
        /// The only nullable column on the header that is not text; null is a distinct value to the
        /// setter's comparison.
        /// </summary>
        private System.Nullable<System.DateTime> _IBTDate;

        private string _CustomerNumber;

        private string _CustomerName;

        /// <summary>
        /// Four free-text address lines, each typed as 100 characters; the setters neither trim nor
        /// check length, so an overlong value is only met by the database at submit.
        /// </summary>
        private string _Address1;

        private string _Address2;

        private string _Address3;

        private string _Address4;

        private string _AddressCode;

        private string _VATNumber;

        /// <summary>
        /// Vatable, Exclusive, VAT and Inclusive are stored exactly as set; nothing in this class
        /// keeps Inclusive equal to Exclusive plus VAT or zeroes VAT when Vatable is false.
        /// </summary>
        private bool _Vatable;

        private double _Exclusive;

        private double _VAT;

        private double _Inclusive;

        /// <summary>
        /// Markup and MarkupPerc are separate stored columns; neither is worked out from the other
        /// or from the lines' markups here.
        /// </summary>
        private double _Markup;

        private double _MarkupPerc;

        private string _OrderNumber;

        private string _Notes;

        /// <summary>
        /// Whatever name is assigned is stored; the class does not fill it in from the current
        /// user.
        /// </summary>
        private string _UserName;

        /// <summary>
        /// Processed, TransactionClosed and TransactionCancelled are independent flags; no
        /// combination is rejected here, and CancelReason may stay null on a cancelled transfer.
        /// </summary>
        private bool _Processed;

        private bool _TransactionClosed;

        private bool _TransactionCancelled;

        private string _CancelReason;

        /// <summary>
        /// IsFromTRequest and RequestBranchCode are set separately; nothing here requires the code
        /// to be filled in when the flag is true.
        /// </summary>
        private bool _IsFromTRequest;

        private string _RequestBranchCode;

        /// <summary>
        /// BranchGRV and BranchGRVNumber are likewise independent; the number can be set with the
        /// flag false and the reverse.
        /// </summary>
        private bool _BranchGRV;

        private string _BranchGRVNumber;

        private bool _IsConsignment;

        private bool _IsSaved;

        /// <summary>
        /// Child collection for the association below; created in the constructor, so it is never
        /// null, even on a header that has not been saved.
        /// </summary>
        private EntitySet<TransfersIBTLine> _TransfersIBTLines;

        public TransfersIBTHeader()
        {
            // The two callbacks run whenever a line enters or leaves this set, through Add, Remove
            // or Assign, and keep each line's back reference pointing at this header.
            this._TransfersIBTLines = new EntitySet<TransfersIBTLine>(new Action<TransfersIBTLine>(this.attach_TransfersIBTLines), new Action<TransfersIBTLine>(this.detach_TransfersIBTLines));
        }

        /// <summary>
        /// IsPrimaryKey makes this the identity the DataContext tracks the header by; LINQ to SQL
        /// refuses a changed key on a header it already tracks when changes are submitted.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_IBTNumber", DbType = "NVarChar(30) NOT NULL", CanBeNull = false, IsPrimaryKey = true)]
        public string IBTNumber
        {
            get
            {
                return this._IBTNumber;
            }
            set
            {
                // String != compares values ordinally, so "ab" to "AB" or null to "" counts as a
                // change and raises both events, while assigning the same text again raises none.
                if ((this._IBTNumber != value))
                {
                    // Raised before the field is written so a listening DataContext can copy the
                    // old value first; with the order swapped the snapshot would already hold the
                    // new value and the edit would go unnoticed.
                    this.SendPropertyChanging();
                    this._IBTNumber = value;
                    this.SendPropertyChanged("IBTNumber");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_IBTDate", DbType = "DateTime")]
        public System.Nullable<System.DateTime> IBTDate
        {
            get
            {
                return this._IBTDate;
            }
            set
            {
                // The nullable comparison is lifted: null against null is equal and skips the
                // events, while null against any date is a change.
                if ((this._IBTDate != value))
                {
                    this.SendPropertyChanging();
                    this._IBTDate = value;
                    this.SendPropertyChanged("IBTDate");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CustomerNumber", DbType = "NVarChar(30)")]
        public string CustomerNumber
        {
            get
            {
                return this._CustomerNumber;
            }
            set
            {
                if ((this._CustomerNumber != value))
                {
                    this.SendPropertyChanging();
                    this._CustomerNumber = value;
                    this.SendPropertyChanged("CustomerNumber");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CustomerName", DbType = "NVarChar(100)")]
        public string CustomerName
        {
            get
            {
                return this._CustomerName;
            }
            set
            {
                if ((this._CustomerName != value))
                {
                    this.SendPropertyChanging();
                    this._CustomerName = value;
                    this.SendPropertyChanged("CustomerName");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Address1", DbType = "NVarChar(100)")]
        public string Address1
        {
            get
            {
                return this._Address1;
            }
            set
            {
                if ((this._Address1 != value))
                {
                    this.SendPropertyChanging();
                    this._Address1 = value;
                    this.SendPropertyChanged("Address1");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Address2", DbType = "NVarChar(100)")]
        public string Address2
        {
            get
            {
                return this._Address2;
            }
            set
            {
                if ((this._Address2 != value))
                {
                    this.SendPropertyChanging();
                    this._Address2 = value;
                    this.SendPropertyChanged("Address2");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Address3", DbType = "NVarChar(100)")]
        public string Address3
        {
            get
            {
                return this._Address3;
            }
            set
            {
                if ((this._Address3 != value))
                {
                    this.SendPropertyChanging();
                    this._Address3 = value;
                    this.SendPropertyChanged("Address3");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Address4", DbType = "NVarChar(100)")]
        public string Address4
        {
            get
            {
                return this._Address4;
            }
            set
            {
                if ((this._Address4 != value))
                {
                    this.SendPropertyChanging();
                    this._Address4 = value;
                    this.SendPropertyChanged("Address4");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_AddressCode", DbType = "NVarChar(20)")]
        public string AddressCode
        {
            get
            {
                return this._AddressCode;
            }
            set
            {
                if ((this._AddressCode != value))
                {
                    this.SendPropertyChanging();
                    this._AddressCode = value;
                    this.SendPropertyChanged("AddressCode");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_VATNumber", DbType = "NVarChar(30)")]
        public string VATNumber
        {
            get
            {
                return this._VATNumber;
            }
            set
            {
                if ((this._VATNumber != value))
                {
                    this.SendPropertyChanging();
                    this._VATNumber = value;
                    this.SendPropertyChanged("VATNumber");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Vatable", DbType = "Bit NOT NULL")]
        public bool Vatable
        {
            get
            {
                return this._Vatable;
            }
            set
            {
                if ((this._Vatable != value))
                {
                    this.SendPropertyChanging();
                    this._Vatable = value;
                    this.SendPropertyChanged("Vatable");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Exclusive", DbType = "Float NOT NULL")]
        public double Exclusive
        {
            get
            {
                return this._Exclusive;
            }
            set
            {
                // The check is exact binary floating point: assigning 0.1 + 0.2 where 0.3 is held
                // counts as a change, because the sum is 0.30000000000000004.
                if ((this._Exclusive != value))
                {
                    this.SendPropertyChanging();
                    this._Exclusive = value;
                    this.SendPropertyChanged("Exclusive");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_VAT", DbType = "Float NOT NULL")]
        public double VAT
        {
            get
            {
                return this._VAT;
            }
            set
            {
                // NaN never equals itself, so assigning NaN raises both events on every set, even
                // when NaN is already stored.
                if ((this._VAT != value))
                {
                    this.SendPropertyChanging();
                    this._VAT = value;
                    this.SendPropertyChanged("VAT");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Inclusive", DbType = "Float NOT NULL")]
        public double Inclusive
        {
            get
            {
                return this._Inclusive;
            }
            set
            {
                if ((this._Inclusive != value))
                {
                    this.SendPropertyChanging();
                    this._Inclusive = value;
                    this.SendPropertyChanged("Inclusive");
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_MarkupPerc", DbType = "Float NOT NULL")]
        public double MarkupPerc
        {
            get
            {
                return this._MarkupPerc;
            }
            set
            {
                if ((this._MarkupPerc != value))
                {
                    this.SendPropertyChanging();
                    this._MarkupPerc = value;
                    this.SendPropertyChanged("MarkupPerc");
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
        /// NVarChar(MAX), so unlike the sized text columns above there is no length limit on the
        /// column itself.
        /// </summary>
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_UserName", DbType = "NVarChar(50)")]
        public string UserName
        {
            get
            {
                return this._UserName;
            }
            set
            {
                if ((this._UserName != value))
                {
                    this.SendPropertyChanging();
                    this._UserName = value;
                    this.SendPropertyChanged("UserName");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Processed", DbType = "Bit NOT NULL")]
        public bool Processed
        {
            get
            {
                return this._Processed;
            }
            set
            {
                // As with every flag, assigning the current value sends no events, so the change
                // tracker does not treat the row as edited.
                if ((this._Processed != value))
                {
                    this.SendPropertyChanging();
                    this._Processed = value;
                    this.SendPropertyChanged("Processed");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_TransactionClosed", DbType = "Bit NOT NULL")]
        public bool TransactionClosed
        {
            get
            {
                return this._TransactionClosed;
            }
            set
            {
                if ((this._TransactionClosed != value))
                {
                    this.SendPropertyChanging();
                    this._TransactionClosed = value;
                    this.SendPropertyChanged("TransactionClosed");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_TransactionCancelled", DbType = "Bit NOT NULL")]
        public bool TransactionCancelled
        {
            get
            {
                return this._TransactionCancelled;
            }
            set
            {
                if ((this._TransactionCancelled != value))
                {
                    this.SendPropertyChanging();
                    this._TransactionCancelled = value;
                    this.SendPropertyChanged("TransactionCancelled");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CancelReason", DbType = "NVarChar(MAX)")]
        public string CancelReason
        {
            get
            {
                return this._CancelReason;
            }
            set
            {
                if ((this._CancelReason != value))
                {
                    this.SendPropertyChanging();
                    this._CancelReason = value;
                    this.SendPropertyChanged("CancelReason");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_IsFromTRequest", DbType = "Bit NOT NULL")]
        public bool IsFromTRequest
        {
            get
            {
                return this._IsFromTRequest;
            }
            set
            {
                if ((this._IsFromTRequest != value))
                {
                    this.SendPropertyChanging();
                    this._IsFromTRequest = value;
                    this.SendPropertyChanged("IsFromTRequest");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_RequestBranchCode", DbType = "NVarChar(20)")]
        public string RequestBranchCode
        {
            get
            {
                return this._RequestBranchCode;
            }
            set
            {
                if ((this._RequestBranchCode != value))
                {
                    this.SendPropertyChanging();
                    this._RequestBranchCode = value;
                    this.SendPropertyChanged("RequestBranchCode");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_BranchGRV", DbType = "Bit NOT NULL")]
        public bool BranchGRV
        {
            get
            {
                return this._BranchGRV;
            }
            set
            {
                if ((this._BranchGRV != value))
                {
                    this.SendPropertyChanging();
                    this._BranchGRV = value;
                    this.SendPropertyChanged("BranchGRV");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_BranchGRVNumber", DbType = "NVarChar(30)")]
        public string BranchGRVNumber
        {
            get
            {
                return this._BranchGRVNumber;
            }
            set
            {
                if ((this._BranchGRVNumber != value))
                {
                    this.SendPropertyChanging();
                    this._BranchGRVNumber = value;
                    this.SendPropertyChanged("BranchGRVNumber");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_IsConsignment", DbType = "Bit NOT NULL")]
        public bool IsConsignment
        {
            get
            {
                return this._IsConsignment;
            }
            set
            {
                if ((this._IsConsignment != value))
                {
                    this.SendPropertyChanging();
                    this._IsConsignment = value;
                    this.SendPropertyChanged("IsConsignment");
                }
            }
        }

        /// <summary>
        /// A stored column like the others; nothing in this class sets it when the row is inserted
        /// or updated.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_IsSaved", DbType = "Bit NOT NULL")]
        public bool IsSaved
        {
            get
            {
                return this._IsSaved;
            }
            set
            {
                if ((this._IsSaved != value))
                {
                    this.SendPropertyChanging();
                    this._IsSaved = value;
                    this.SendPropertyChanged("IsSaved");
                }
            }
        }

        /// <summary>
        /// ThisKey and OtherKey both name IBTNumber: a line belongs to the header whose primary key
        /// equals the line's IBTNumber column.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "TransfersIBTHeader_TransfersIBTLine", Storage = "_TransfersIBTLines", ThisKey = "IBTNumber", OtherKey = "IBTNumber")]
        public EntitySet<TransfersIBTLine> TransfersIBTLines
        {
            get
            {
                // For a header read by a query, the set is filled from the lines table on first
                // enumeration unless the lines were loaded with the header.
                return this._TransfersIBTLines;
            }
            set
            {
                // Assign replaces the current contents with the given lines, so each removed line
                // passes through detach and each added one through attach.
                this._TransfersIBTLines.Assign(value);
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Virtual so a subclass can add to or replace the notification; every setter and both
        /// collection callbacks route through here.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// A fresh args object per raise carries the property name, unlike the shared changing
        /// args.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Marks the header as changing before the line's back reference is set, so the tracker
        /// holds a snapshot of the header as well as of the line.
        /// </summary>
        private void attach_TransfersIBTLines(TransfersIBTLine entity)
        {
            this.SendPropertyChanging();
            // Goes through the line's association setter, which records this header, copies its
            // IBTNumber and adds the line back to this set; EntitySet ignores that nested Add for
            // the entity it is currently attaching, so nothing loops.
            entity.TransfersIBTHeader = this;
        }

        private void detach_TransfersIBTLines(TransfersIBTLine entity)
        {
            this.SendPropertyChanging();
            // Clearing the back reference also sets the line's IBTNumber to null, so a line
            // removed here and then submitted keeps no link to any header; the line column is
            // declared nullable.
            entity.TransfersIBTHeader = null;
        }
    }

    /// <summary>
    /// One line of a transfer: quantities moved from on-hand and consignment stock, at cost.
    /// </summary>
    [Table(Name = "dbo.TransfersIBTLine")]
    public class TransfersIBTLine : INotifyPropertyChanging, INotifyPropertyChanged
    {
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// Database-generated identity; 0 on every new line until SubmitChanges inserts it and
        /// AutoSync reads the assigned value back.
        /// </summary>
        private int _ID;

        private string _IBTNumber;

        private string _PartNumber;

        private string _Description;

        private string _Warehouse;

        private string _SerailNumber;

        /// <summary>
        /// Nothing here ties SerialItem to SerailNumber; either can be set without the other.
        /// </summary>
        private bool _SerialItem;

        /// <summary>
        /// On-hand and consignment stock are kept as two pairs of available and transferred
        /// quantities; the setters never compare them, so transferring 5 with 3 available is stored
        /// as given.
        /// </summary>
        private double _OHAvailable;

        private double _OHTransQty;

        private double _ConsOHAvailable;

        private double _ConsTransQty;

        /// <summary>
        /// UnitCost, Total, MarkUpPerc and MarkUpTotal are each stored as set; a Total of 50 beside
        /// a UnitCost of 10 and a quantity of 4 is kept, since no product is worked out here.
        /// </summary>
        private double _UnitCost;

        private double _Total;

        private double _MarkUpPerc;

        private double _MarkUpTotal;

        /// <summary>
        /// The only nullable number on a line; null and 0 are different values to the setter's
        /// lifted comparison.
        /// </summary>
        private System.Nullable<double> _TAX;

        /// <summary>
        /// IsAlias and AliasItemcode are stored independently of each other and of PartNumber.
        /// </summary>
        private bool _IsAlias;

        /// <summary>
        /// Colour and Size are free text typed as 50 characters and stored as given.
        /// </summary>
        private string _Colour;

        private string _Size;

        private string _AliasItemcode;

        /// <summary>
        /// Stored amount with no link in this class to the transfer quantities.
        /// </summary>
        private double _CreditQty;

        /// <summary>
        /// Holds the parent header and whether it has been loaded or assigned; LINQ to SQL fills it
        /// through the association's Storage name when the line is read from the database.
        /// </summary>
        private EntityRef<TransfersIBTHeader> _TransfersIBTHeader;

        public TransfersIBTLine()
        {
            // A default EntityRef holds no entity and counts as neither loaded nor assigned, which
            // both the IBTNumber setter and the association setter test.
            this._TransfersIBTHeader = default(EntityRef<TransfersIBTHeader>);
        }

        /// <summary>
        /// IsDbGenerated keeps this column out of the INSERT, so a value set by hand on a new line
        /// is overwritten by the one the database assigns.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ID", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        public int ID
        {
            get
            {
                return this._ID;
            }
            set
            {
                if ((this._ID != value))
                {
                    this.SendPropertyChanging();
                    this._ID = value;
                    this.SendPropertyChanged("ID");
                }
            }
        }

        /// <summary>
        /// Foreign key to the header's primary key, with the same NVarChar(30) size but allowing
        /// null.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_IBTNumber", DbType = "NVarChar(30)")]
        public string IBTNumber
        {
            get
            {
                return this._IBTNumber;
            }
            set
            {
                if ((this._IBTNumber != value))
                {
                    // Once the header reference is loaded or assigned, the key may change only
                    // through TransfersIBTHeader, so the key and the referenced header cannot name
                    // different transfers. Assigning the same value still passes, because the
                    // equality check comes first.
                    if (this._TransfersIBTHeader.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._IBTNumber = value;
                    this.SendPropertyChanged("IBTNumber");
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

        /// <summary>
        /// Spelt this way in the database and the screens; "NA" for items without serial numbers.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SerailNumber", DbType = "NVarChar(50)")]
        public string SerailNumber
        {
            get
            {
                return this._SerailNumber;
            }
            set
            {
                if ((this._SerailNumber != value))
                {
                    this.SendPropertyChanging();
                    this._SerailNumber = value;
                    this.SendPropertyChanged("SerailNumber");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SerialItem", DbType = "Bit NOT NULL")]
        public bool SerialItem
        {
            get
            {
                return this._SerialItem;
            }
            set
            {
                if ((this._SerialItem != value))
                {
                    this.SendPropertyChanging();
                    this._SerialItem = value;
                    this.SendPropertyChanged("SerialItem");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_OHAvailable", DbType = "Float NOT NULL")]
        public double OHAvailable
        {
            get
            {
                return this._OHAvailable;
            }
            set
            {
                if ((this._OHAvailable != value))
                {
                    this.SendPropertyChanging();
                    this._OHAvailable = value;
                    this.SendPropertyChanged("OHAvailable");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_OHTransQty", DbType = "Float NOT NULL")]
        public double OHTransQty
        {
            get
            {
                return this._OHTransQty;
            }
            set
            {
                if ((this._OHTransQty != value))
                {
                    this.SendPropertyChanging();
                    this._OHTransQty = value;
                    this.SendPropertyChanged("OHTransQty");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ConsOHAvailable", DbType = "Float NOT NULL")]
        public double ConsOHAvailable
        {
            get
            {
                return this._ConsOHAvailable;
            }
            set
            {
                if ((this._ConsOHAvailable != value))
                {
                    this.SendPropertyChanging();
                    this._ConsOHAvailable = value;
                    this.SendPropertyChanged("ConsOHAvailable");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ConsTransQty", DbType = "Float NOT NULL")]
        public double ConsTransQty
        {
            get
            {
                return this._ConsTransQty;
            }
            set
            {
                if ((this._ConsTransQty != value))
                {
                    this.SendPropertyChanging();
                    this._ConsTransQty = value;
                    this.SendPropertyChanged("ConsTransQty");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_UnitCost", DbType = "Float NOT NULL")]
        public double UnitCost
        {
            get
            {
                return this._UnitCost;
            }
            set
            {
                if ((this._UnitCost != value))
                {
                    this.SendPropertyChanging();
                    this._UnitCost = value;
                    this.SendPropertyChanged("UnitCost");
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_MarkUpTotal", DbType = "Float NOT NULL")]
        public double MarkUpTotal
        {
            get
            {
                return this._MarkUpTotal;
            }
            set
            {
                if ((this._MarkUpTotal != value))
                {
                    this.SendPropertyChanging();
                    this._MarkUpTotal = value;
                    this.SendPropertyChanged("MarkUpTotal");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_TAX", DbType = "Float")]
        public System.Nullable<double> TAX
        {
            get
            {
                return this._TAX;
            }
            set
            {
                // Lifted comparison: 15.0 to null and null to 0.0 both count as changes.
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CreditQty", DbType = "Float NOT NULL")]
        public double CreditQty
        {
            get
            {
                return this._CreditQty;
            }
            set
            {
                if ((this._CreditQty != value))
                {
                    this.SendPropertyChanging();
                    this._CreditQty = value;
                    this.SendPropertyChanged("CreditQty");
                }
            }
        }

        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "TransfersIBTHeader_TransfersIBTLine", Storage = "_TransfersIBTHeader", ThisKey = "IBTNumber", OtherKey = "IBTNumber", IsForeignKey = true)]
        public TransfersIBTHeader TransfersIBTHeader
        {
            get
            {
                // On a line from a query, reading Entity can load the header from the database on
                // first access.
                return this._TransfersIBTHeader.Entity;
            }
            set
            {
                // Reading the current header here can likewise trigger that deferred load before
                // the comparison.
                TransfersIBTHeader previousValue = this._TransfersIBTHeader.Entity;
                // Proceeds on a different header, or when nothing is loaded or assigned yet;
                // assigning null to a new line's unset reference still runs, marks the reference
                // assigned and sets IBTNumber to null.
                if (((previousValue != value)
                            || (this._TransfersIBTHeader.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // Cleared before the Remove so that when the old set's detach callback
                        // assigns null back to this property, it finds an assigned null, skips the
                        // block and does not loop.
                        this._TransfersIBTHeader.Entity = null;
                        previousValue.TransfersIBTLines.Remove(this);
                    }
                    // Stored before the Add so the attach callback's assignment of this same
                    // header sees an unchanged, assigned value and does nothing.
                    this._TransfersIBTHeader.Entity = value;
                    if ((value != null))
                    {
                        value.TransfersIBTLines.Add(this);
                        // Written to the field directly, past the IBTNumber setter's guard, which
                        // would throw now that the reference is assigned; no IBTNumber event is
                        // raised. The key is copied at this moment, so a header whose IBTNumber is
                        // still null gives the line a null key.
                        this._IBTNumber = value.IBTNumber;
                    }
                    else
                    {
                        this._IBTNumber = default(string);
                    }
                    // Only the association name is reported, though the line's IBTNumber may have
                    // changed with it.
                    this.SendPropertyChanged("TransfersIBTHeader");
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Called by the association setter as well as the column setters, so assigning a header
        /// also marks the line as changing.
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
    }

    /// <summary>
    /// A serial number sent on a transfer. Only its key is mapped.
    /// </summary>
    [Table(Name = "dbo.TransfersIBTSerialNumber")]
    public class TransfersIBTSerialNumber : INotifyPropertyChanging, INotifyPropertyChanged
    {
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// Database-generated identity, 0 on a new instance until SubmitChanges inserts the row and
        /// AutoSync copies the generated value back.
        /// </summary>
        private int _ID;

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ID", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        public int ID
        {
            get
            {
                return this._ID;
            }
            set
            {
                // The one setter that can raise this entity's events; any differing value raises
                // both.
                if ((this._ID != value))
                {
                    this.SendPropertyChanging();
                    this._ID = value;
                    this.SendPropertyChanged("ID");
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Same nameless changing args as the other two entities, used only by the ID setter here.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Builds named args for each raise; with no listener attached, nothing is allocated.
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
