/*
 * Maps three SQL Server tables, dbo.OrderHeader, dbo.OrderLine and dbo.Supplier, to LINQ to SQL
 * entity classes with one mutable object per row. Each class keeps a private backing field per
 * column and names it in the Storage setting of the Column attribute, so LINQ to SQL fills the
 * field directly when it builds an object from a row. Every public setter follows the same order:
 * compare with the current value, raise PropertyChanging, store the value, then raise
 * PropertyChanged with the property name. A DataContext that subscribes to these events learns
 * when to take a copy of the original values and which entities to write on SubmitChanges. The
 * classes hold no logic beyond storage and notification, so totals, VAT and quantities are only
 * what callers set.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace MelvinixDataLib
{
    /// <summary>
    /// A purchase order to a supplier, keyed on its number from the PORDER pool.
    /// </summary>
    [Table(Name = "dbo.OrderHeader")]
    public class OrderHeader : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One shared instance serves every PropertyChanging notification of every OrderHeader. Its
        /// name is String.Empty, not a property name, so listeners learn only that some member is
        /// about to change, and no allocation happens per set.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// A new OrderHeader starts with null here, and the NOT NULL key column will not accept
        /// that on insert, so callers must set OrderNumber before the object is submitted.
        /// </summary>
        private string _OrderNumber;

        private string _SupplierNumber;

        private string _SupplierName;

        private string _AccountNumber;

        private string _Address1;

        private string _Address2;

        private string _Address3;

        private string _Address4;

        private string _AddressCode;

        private string _User;

        private string _Type;

        /// <summary>
        /// Nullable, so a header built with new has no date until one is assigned; this class
        /// applies no default such as the current time.
        /// </summary>
        private System.Nullable<System.DateTime> _OrderDate;

        /// <summary>
        /// The money fields are doubles and start at 0 on a new object, which matches the NOT NULL
        /// Float columns they map to.
        /// </summary>
        private double _SubTotal;

        private double _Discount;

        private double _Exclusive;

        private double _VAT;

        private double _Inclusive;

        private string _Notes;

        private bool _GRV;

        private bool _Closed;

        private string _WarehouseShortName;

        /// <summary>
        /// Nullable bool with three states (true, false and null), unlike the plain bool flags
        /// around it, whose columns are NOT NULL.
        /// </summary>
        private System.Nullable<bool> _NoVat;

        private bool _PPO;

        private System.Nullable<System.DateTime> _EDDate;

        private bool _Cancelled;

        private string _CancelReason;

        private bool _IsInternational;

        private double _InternationalCost;

        private string _SCurrency;

        private bool _Completed;

        private double _ExchRate;

        private bool _POPO;

        private int _GRVCount;

        private string _StockList;

        private bool _IsConsignment;

        private bool _UseAddr2;

        private double _DiscountPerc;

        private double _InternationalDiscount;

        /// <summary>
        /// Primary key and the identity of the entity within a DataContext: loading the same number
        /// twice through one context yields the same object. LINQ to SQL refuses a changed key on
        /// an object it already tracks, so a different number means a new OrderHeader.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_OrderNumber", DbType = "NVarChar(30) NOT NULL", CanBeNull = false, IsPrimaryKey = true)]
        public string OrderNumber
        {
            get
            {
                // Getters return the field with no side effects. LINQ to SQL reads and writes the
                // field through Storage, so logic added to the property body would not run during
                // loading or saving.
                return this._OrderNumber;
            }
            set
            {
                // Strings compare here by value with an ordinal match. Assigning an equal string
                // raises no events and leaves the entity unchanged for SubmitChanges, while a
                // change only in letter case does count as a change.
                if ((this._OrderNumber != value))
                {
                    // Raised before the field changes so that a tracking DataContext can copy the
                    // original values first. Moving this after the assignment would leave it
                    // copying the new value as the original.
                    this.SendPropertyChanging();
                    this._OrderNumber = value;
                    // The literal must equal the property name, because binding listeners match on
                    // it. If the property is renamed without this string, listeners wait for a
                    // name that is never raised.
                    this.SendPropertyChanged("OrderNumber");
                }
            }
        }

        /// <summary>
        /// No UpdateCheck is set on any column, so LINQ to SQL uses its default of checking every
        /// column. An UPDATE then matches only if all the original values it holds, this one
        /// included, are still in the row; otherwise SubmitChanges reports a change conflict.
        /// </summary>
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
        /// Stored on the order itself. Nothing in this class ties it to Supplier.SupplierName, so
        /// the two rows can change independently of each other.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SupplierName", DbType = "NVarChar(100)")]
        public string SupplierName
        {
            get
            {
                return this._SupplierName;
            }
            set
            {
                if ((this._SupplierName != value))
                {
                    this.SendPropertyChanging();
                    this._SupplierName = value;
                    this.SendPropertyChanged("SupplierName");
                }
            }
        }

        /// <summary>
        /// Its width is NVarChar(50), wider than the 30 used for the order and supplier numbers.
        /// Longer text is not checked here and is rejected by the database when submitted.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_AccountNumber", DbType = "NVarChar(50)")]
        public string AccountNumber
        {
            get
            {
                return this._AccountNumber;
            }
            set
            {
                if ((this._AccountNumber != value))
                {
                    this.SendPropertyChanging();
                    this._AccountNumber = value;
                    this.SendPropertyChanged("AccountNumber");
                }
            }
        }

        /// <summary>
        /// The four address lines and AddressCode use the same widths as the Supplier columns (100
        /// and 20), so values copied from a supplier fit. This class does not check lengths, so
        /// longer text fails at submit instead.
        /// </summary>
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

        /// <summary>
        /// Address4 is the last of the four lines. No property here joins the lines into one block;
        /// readers combine them as they need.
        /// </summary>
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

        /// <summary>
        /// NVarChar(20), the narrowest of the address columns. A 21-character code passes the
        /// setter and then fails when the row is written.
        /// </summary>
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

        /// <summary>
        /// The column name User is a reserved word in SQL Server. The mapping relies on LINQ to SQL
        /// quoting column names in the SQL it generates.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_User", DbType = "NVarChar(50)")]
        public string User
        {
            get
            {
                return this._User;
            }
            set
            {
                if ((this._User != value))
                {
                    this.SendPropertyChanging();
                    this._User = value;
                    this.SendPropertyChanged("User");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Type", DbType = "NVarChar(20)")]
        public string Type
        {
            get
            {
                return this._Type;
            }
            set
            {
                if ((this._Type != value))
                {
                    this.SendPropertyChanging();
                    this._Type = value;
                    this.SendPropertyChanged("Type");
                }
            }
        }

        /// <summary>
        /// The same notification pattern as the string columns, applied to a nullable DateTime.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_OrderDate", DbType = "DateTime")]
        public System.Nullable<System.DateTime> OrderDate
        {
            get
            {
                return this._OrderDate;
            }
            set
            {
                // For nullable values, != is lifted: null against null counts as equal and raises
                // nothing, while null against any date, or one date against another, counts as a
                // change.
                if ((this._OrderDate != value))
                {
                    this.SendPropertyChanging();
                    this._OrderDate = value;
                    this.SendPropertyChanged("OrderDate");
                }
            }
        }

        /// <summary>
        /// SubTotal, Discount, Exclusive, VAT and Inclusive are independent Float columns, and the
        /// class computes none from the others. A caller who changes a line or a discount must set
        /// each affected total itself. Float is binary floating point, so an amount such as 0.1 is
        /// stored approximately.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SubTotal", DbType = "Float NOT NULL")]
        public double SubTotal
        {
            get
            {
                return this._SubTotal;
            }
            set
            {
                // Doubles compare exactly. Assigning 10.0 over 10.0 raises nothing, but 0.1 + 0.2
                // differs from 0.3 and counts as a change. NaN never equals itself, so assigning
                // NaN raises both events every time.
                if ((this._SubTotal != value))
                {
                    this.SendPropertyChanging();
                    this._SubTotal = value;
                    this.SendPropertyChanged("SubTotal");
                }
            }
        }

        /// <summary>
        /// Holds an amount. DiscountPerc is stored separately, and neither is derived from the
        /// other here.
        /// </summary>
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Exclusive", DbType = "Float NOT NULL")]
        public double Exclusive
        {
            get
            {
                return this._Exclusive;
            }
            set
            {
                if ((this._Exclusive != value))
                {
                    this.SendPropertyChanging();
                    this._Exclusive = value;
                    this.SendPropertyChanged("Exclusive");
                }
            }
        }

        /// <summary>
        /// VAT stays whatever amount was set even when NoVat is true; this class does not zero it
        /// or tie it to the flag.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_VAT", DbType = "Float NOT NULL")]
        public double VAT
        {
            get
            {
                return this._VAT;
            }
            set
            {
                if ((this._VAT != value))
                {
                    this.SendPropertyChanging();
                    this._VAT = value;
                    this.SendPropertyChanged("VAT");
                }
            }
        }

        /// <summary>
        /// Inclusive is not checked against Exclusive plus VAT. For example, Exclusive 100 and VAT
        /// 15 leave Inclusive at its last set value, not 115, unless a caller assigns it.
        /// </summary>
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

        /// <summary>
        /// NVarChar(MAX), so unlike the other text columns there is no practical length limit for
        /// Notes.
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

        /// <summary>
        /// Bit NOT NULL maps to bool. A new header starts false for GRV, Closed, PPO, Cancelled,
        /// IsInternational, Completed, POPO, IsConsignment and UseAddr2 unless they are set before
        /// insert.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_GRV", DbType = "Bit NOT NULL")]
        public bool GRV
        {
            get
            {
                return this._GRV;
            }
            set
            {
                if ((this._GRV != value))
                {
                    this.SendPropertyChanging();
                    this._GRV = value;
                    this.SendPropertyChanged("GRV");
                }
            }
        }

        /// <summary>
        /// Closed, Completed and Cancelled are separate flags. Nothing here stops more than one of
        /// them being true on the same header at once.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Closed", DbType = "Bit NOT NULL")]
        public bool Closed
        {
            get
            {
                return this._Closed;
            }
            set
            {
                if ((this._Closed != value))
                {
                    this.SendPropertyChanging();
                    this._Closed = value;
                    this.SendPropertyChanged("Closed");
                }
            }
        }

        /// <summary>
        /// WarehouseShortName is NVarChar(50), the same width as OrderLine.Warehouse. No link
        /// between the two is declared.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_WarehouseShortName", DbType = "NVarChar(50)")]
        public string WarehouseShortName
        {
            get
            {
                return this._WarehouseShortName;
            }
            set
            {
                if ((this._WarehouseShortName != value))
                {
                    this.SendPropertyChanging();
                    this._WarehouseShortName = value;
                    this.SendPropertyChanged("WarehouseShortName");
                }
            }
        }

        /// <summary>
        /// Callers need NoVat == true or GetValueOrDefault() to test this value, because a bare if
        /// on a bool? does not compile and null is a third state.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_NoVat", DbType = "Bit")]
        public System.Nullable<bool> NoVat
        {
            get
            {
                return this._NoVat;
            }
            set
            {
                if ((this._NoVat != value))
                {
                    this.SendPropertyChanging();
                    this._NoVat = value;
                    this.SendPropertyChanged("NoVat");
                }
            }
        }

        /// <summary>
        /// A plain NOT NULL flag, set only through this setter; no other member of the class reads
        /// it.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PPO", DbType = "Bit NOT NULL")]
        public bool PPO
        {
            get
            {
                return this._PPO;
            }
            set
            {
                if ((this._PPO != value))
                {
                    this.SendPropertyChanging();
                    this._PPO = value;
                    this.SendPropertyChanged("PPO");
                }
            }
        }

        /// <summary>
        /// EDDate is nullable like OrderDate, and nothing here orders the two dates or requires one
        /// when the other is set.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_EDDate", DbType = "DateTime")]
        public System.Nullable<System.DateTime> EDDate
        {
            get
            {
                return this._EDDate;
            }
            set
            {
                if ((this._EDDate != value))
                {
                    this.SendPropertyChanging();
                    this._EDDate = value;
                    this.SendPropertyChanged("EDDate");
                }
            }
        }

        /// <summary>
        /// Cancelled and CancelReason are separate columns. Setting the flag neither requires a
        /// reason nor clears one, and clearing the flag leaves the old reason in place.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Cancelled", DbType = "Bit NOT NULL")]
        public bool Cancelled
        {
            get
            {
                return this._Cancelled;
            }
            set
            {
                if ((this._Cancelled != value))
                {
                    this.SendPropertyChanging();
                    this._Cancelled = value;
                    this.SendPropertyChanged("Cancelled");
                }
            }
        }

        /// <summary>
        /// NVarChar(MAX) like Notes, so a reason of any length fits.
        /// </summary>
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

        /// <summary>
        /// IsInternational, InternationalCost, SCurrency, ExchRate and InternationalDiscount are
        /// stored side by side. Setting the flag false does not clear the others.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_IsInternational", DbType = "Bit NOT NULL")]
        public bool IsInternational
        {
            get
            {
                return this._IsInternational;
            }
            set
            {
                if ((this._IsInternational != value))
                {
                    this.SendPropertyChanging();
                    this._IsInternational = value;
                    this.SendPropertyChanged("IsInternational");
                }
            }
        }

        /// <summary>
        /// InternationalCost is a NOT NULL Float, so a header with no international cost holds 0,
        /// not null.
        /// </summary>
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

        /// <summary>
        /// NVarChar(10). SCurrency is free text, and the class does not check it against any list
        /// of currencies.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SCurrency", DbType = "NVarChar(10)")]
        public string SCurrency
        {
            get
            {
                return this._SCurrency;
            }
            set
            {
                if ((this._SCurrency != value))
                {
                    this.SendPropertyChanging();
                    this._SCurrency = value;
                    this.SendPropertyChanged("SCurrency");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Completed", DbType = "Bit NOT NULL")]
        public bool Completed
        {
            get
            {
                return this._Completed;
            }
            set
            {
                if ((this._Completed != value))
                {
                    this.SendPropertyChanging();
                    this._Completed = value;
                    this.SendPropertyChanged("Completed");
                }
            }
        }

        /// <summary>
        /// A plain stored number with no conversion logic here. A new header starts it at 0, so a
        /// caller who divides by it before setting a rate gets infinity (or NaN for 0/0) rather
        /// than an exception.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ExchRate", DbType = "Float NOT NULL")]
        public double ExchRate
        {
            get
            {
                return this._ExchRate;
            }
            set
            {
                if ((this._ExchRate != value))
                {
                    this.SendPropertyChanging();
                    this._ExchRate = value;
                    this.SendPropertyChanged("ExchRate");
                }
            }
        }

        /// <summary>
        /// POPO is a separate Bit column from PPO; the class does not relate the two.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_POPO", DbType = "Bit NOT NULL")]
        public bool POPO
        {
            get
            {
                return this._POPO;
            }
            set
            {
                if ((this._POPO != value))
                {
                    this.SendPropertyChanging();
                    this._POPO = value;
                    this.SendPropertyChanged("POPO");
                }
            }
        }

        /// <summary>
        /// An Int NOT NULL count held apart from the GRV flag. The class does not keep the two in
        /// step, and the int comparison means only a different count raises events.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_GRVCount", DbType = "Int NOT NULL")]
        public int GRVCount
        {
            get
            {
                return this._GRVCount;
            }
            set
            {
                if ((this._GRVCount != value))
                {
                    this.SendPropertyChanging();
                    this._GRVCount = value;
                    this.SendPropertyChanged("GRVCount");
                }
            }
        }

        /// <summary>
        /// Holds the transfer (IBT) number an order was raised from.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_StockList", DbType = "NVarChar(50)")]
        public string StockList
        {
            get
            {
                return this._StockList;
            }
            set
            {
                // NVarChar(50). The value is stored as given; nothing in this class parses it or
                // looks it up.
                if ((this._StockList != value))
                {
                    this.SendPropertyChanging();
                    this._StockList = value;
                    this.SendPropertyChanged("StockList");
                }
            }
        }

        /// <summary>
        /// A NOT NULL flag that starts false on a new header; no other member of the class reacts
        /// to it.
        /// </summary>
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
        /// Only a flag: the address properties return the same fields whatever it holds, so readers
        /// choose which address lines to use.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_UseAddr2", DbType = "Bit NOT NULL")]
        public bool UseAddr2
        {
            get
            {
                return this._UseAddr2;
            }
            set
            {
                if ((this._UseAddr2 != value))
                {
                    this.SendPropertyChanging();
                    this._UseAddr2 = value;
                    this.SendPropertyChanged("UseAddr2");
                }
            }
        }

        /// <summary>
        /// Stored alongside Discount with no derivation either way. A discount of 500 on a subtotal
        /// of 5000 leaves DiscountPerc at whatever was last set, not 10.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_DiscountPerc", DbType = "Float NOT NULL")]
        public double DiscountPerc
        {
            get
            {
                return this._DiscountPerc;
            }
            set
            {
                if ((this._DiscountPerc != value))
                {
                    this.SendPropertyChanging();
                    this._DiscountPerc = value;
                    this.SendPropertyChanged("DiscountPerc");
                }
            }
        }

        /// <summary>
        /// Kept apart from Discount and DiscountPerc; nothing here combines the discounts into
        /// Exclusive.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_InternationalDiscount", DbType = "Float NOT NULL")]
        public double InternationalDiscount
        {
            get
            {
                return this._InternationalDiscount;
            }
            set
            {
                if ((this._InternationalDiscount != value))
                {
                    this.SendPropertyChanging();
                    this._InternationalDiscount = value;
                    this.SendPropertyChanged("InternationalDiscount");
                }
            }
        }

        /// <summary>
        /// A DataContext subscribes when it attaches the entity. With no subscriber, as for an
        /// object just created with new, the setters only store the value.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;

        /// <summary>
        /// Raised after the store, so handlers read the new value from the property.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Protected virtual so that a subclass can add work around each change. An override that
        /// skips the base call hides every change from a DataContext that relies on this event.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            // A null event means no listener, which is the normal state before the entity is
            // attached; the method then does nothing.
            if ((this.PropertyChanging != null))
            {
                // Passes the shared empty-name args, so a handler cannot tell from this event
                // which property is about to change.
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Unlike the changing side, this allocates fresh args on each call so that they can carry
        /// the property name.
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
    /// One line of a purchase order. Quantity and the amounts may be null in the database.
    /// </summary>
    [Table(Name = "dbo.OrderLine")]
    public class OrderLine : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// A per-class static, separate from the one in OrderHeader but used the same way: one
        /// empty-name instance for all PropertyChanging notifications.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// Starts at 0 and is overwritten with the database identity after insert, so it is not a
        /// usable key before the first SubmitChanges.
        /// </summary>
        private int _ID;

        private string _OrderNumber;

        private string _PartNumber;

        private string _Description;

        /// <summary>
        /// The nullable doubles (Quantity, Price, Total, IntPrice, IntTotal and TAX) default to
        /// null on a new line, while the plain doubles default to 0.
        /// </summary>
        private System.Nullable<double> _Quantity;

        private System.Nullable<double> _Price;

        private System.Nullable<double> _Total;

        private System.Nullable<double> _IntPrice;

        private System.Nullable<double> _IntTotal;

        private double _MovementQty;

        private string _Warehouse;

        private bool _GRVComplete;

        private double _GRVQty;

        private string _InventoryType;

        private double _BOQty;

        private string _BONumber;

        private System.Nullable<double> _TAX;

        private bool _IsAlias;

        private string _Colour;

        private string _Size;

        private string _AliasItemcode;

        private double _OnHandQty;

        private double _STRatio;

        private double _InvDaysRatio;

        private double _OverStock;

        private double _ROL;

        private double _ROQ;

        /// <summary>
        /// An order may hold the same part on several lines, so lines are keyed by identity.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ID", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        public int ID
        {
            // IsDbGenerated with AutoSync.OnInsert: LINQ to SQL leaves this column out of the
            // INSERT, lets the database assign the identity, and copies it back into _ID
            // afterwards. Every unsaved line reads 0, so several new lines share that value until
            // submitted.
            get
            {
                return this._ID;
            }
            set
            {
                // Setting ID by hand raises events like any other property, but the key of a
                // tracked line cannot be changed, and on insert the generated value replaces
                // anything set here.
                if ((this._ID != value))
                {
                    this.SendPropertyChanging();
                    this._ID = value;
                    this.SendPropertyChanged("ID");
                }
            }
        }

        /// <summary>
        /// Nullable, and no association is declared. A line is tied to its header only by holding
        /// the same text as OrderHeader.OrderNumber (NVarChar(30) in both), so loading an order's
        /// lines means querying on this column with an exact match.
        /// </summary>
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
        /// The table allows the same part number on several lines of one order. Code that totals
        /// per part has to group the lines rather than expect one line per part.
        /// </summary>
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

        /// <summary>
        /// Arithmetic on null gives null, so Quantity * Price is null when either is null. Reading
        /// .Value on null throws InvalidOperationException; GetValueOrDefault() yields 0 instead.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Quantity", DbType = "Float")]
        public System.Nullable<double> Quantity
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

        /// <summary>
        /// Nullable Float. A null Price and a Price of 0 are different states, and the setter
        /// treats a move between them as a change.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Price", DbType = "Float")]
        public System.Nullable<double> Price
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

        /// <summary>
        /// Stored, not computed: with Quantity 3 and Price 12.5 it holds 37.5 only if a caller sets
        /// it so.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Total", DbType = "Float")]
        public System.Nullable<double> Total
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

        /// <summary>
        /// IntPrice and IntTotal mirror Price and Total as separate nullable columns. No exchange
        /// rate is applied here, and OrderHeader.ExchRate is not read by this class.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_IntPrice", DbType = "Float")]
        public System.Nullable<double> IntPrice
        {
            get
            {
                return this._IntPrice;
            }
            set
            {
                if ((this._IntPrice != value))
                {
                    this.SendPropertyChanging();
                    this._IntPrice = value;
                    this.SendPropertyChanged("IntPrice");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_IntTotal", DbType = "Float")]
        public System.Nullable<double> IntTotal
        {
            get
            {
                return this._IntTotal;
            }
            set
            {
                if ((this._IntTotal != value))
                {
                    this.SendPropertyChanging();
                    this._IntTotal = value;
                    this.SendPropertyChanged("IntTotal");
                }
            }
        }

        /// <summary>
        /// NOT NULL, so it starts at 0 and never holds null, unlike Quantity; nothing here relates
        /// the two.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_MovementQty", DbType = "Float NOT NULL")]
        public double MovementQty
        {
            get
            {
                return this._MovementQty;
            }
            set
            {
                if ((this._MovementQty != value))
                {
                    this.SendPropertyChanging();
                    this._MovementQty = value;
                    this.SendPropertyChanged("MovementQty");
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
        /// A flag stored next to GRVQty. Setting GRVQty equal to Quantity does not set this flag,
        /// and setting the flag does not change either quantity.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_GRVComplete", DbType = "Bit NOT NULL")]
        public bool GRVComplete
        {
            get
            {
                return this._GRVComplete;
            }
            set
            {
                if ((this._GRVComplete != value))
                {
                    this.SendPropertyChanging();
                    this._GRVComplete = value;
                    this.SendPropertyChanged("GRVComplete");
                }
            }
        }

        /// <summary>
        /// A NOT NULL Float starting at 0. The class does not compare it with Quantity, so a value
        /// above the ordered quantity is accepted.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_GRVQty", DbType = "Float NOT NULL")]
        public double GRVQty
        {
            get
            {
                return this._GRVQty;
            }
            set
            {
                if ((this._GRVQty != value))
                {
                    this.SendPropertyChanging();
                    this._GRVQty = value;
                    this.SendPropertyChanged("GRVQty");
                }
            }
        }

        /// <summary>
        /// InventoryType is free text of up to 50 characters and is not checked against any list
        /// here.
        /// </summary>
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

        /// <summary>
        /// BOQty and BONumber are independent columns. A quantity of 0 with a number set, or the
        /// reverse, passes unchecked.
        /// </summary>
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

        /// <summary>
        /// Nullable on the line, while OrderHeader.VAT is NOT NULL. Summing line TAX into a header
        /// therefore needs explicit handling of null values.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_TAX", DbType = "Float")]
        public System.Nullable<double> TAX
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

        /// <summary>
        /// The flag and AliasItemcode are separate columns. The class does not require a code when
        /// IsAlias is true or clear it when the flag is false.
        /// </summary>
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

        /// <summary>
        /// Colour and Size are NVarChar(50) free text stored as given; no lookup or validation
        /// happens here.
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
        /// OnHandQty, STRatio, InvDaysRatio, OverStock, ROL and ROQ are NOT NULL Float values
        /// stored on the line itself. Nothing in this class refreshes them, so they keep whatever
        /// figures were written with the line.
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_STRatio", DbType = "Float NOT NULL")]
        public double STRatio
        {
            get
            {
                return this._STRatio;
            }
            set
            {
                if ((this._STRatio != value))
                {
                    this.SendPropertyChanging();
                    this._STRatio = value;
                    this.SendPropertyChanged("STRatio");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_InvDaysRatio", DbType = "Float NOT NULL")]
        public double InvDaysRatio
        {
            get
            {
                return this._InvDaysRatio;
            }
            set
            {
                if ((this._InvDaysRatio != value))
                {
                    this.SendPropertyChanging();
                    this._InvDaysRatio = value;
                    this.SendPropertyChanged("InvDaysRatio");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_OverStock", DbType = "Float NOT NULL")]
        public double OverStock
        {
            get
            {
                return this._OverStock;
            }
            set
            {
                if ((this._OverStock != value))
                {
                    this.SendPropertyChanging();
                    this._OverStock = value;
                    this.SendPropertyChanged("OverStock");
                }
            }
        }

        /// <summary>
        /// ROL and ROQ are plain stored numbers; no reorder calculation runs in this class.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ROL", DbType = "Float NOT NULL")]
        public double ROL
        {
            get
            {
                return this._ROL;
            }
            set
            {
                if ((this._ROL != value))
                {
                    this.SendPropertyChanging();
                    this._ROL = value;
                    this.SendPropertyChanged("ROL");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ROQ", DbType = "Float NOT NULL")]
        public double ROQ
        {
            get
            {
                return this._ROQ;
            }
            set
            {
                if ((this._ROQ != value))
                {
                    this.SendPropertyChanging();
                    this._ROQ = value;
                    this.SendPropertyChanged("ROQ");
                }
            }
        }

        /// <summary>
        /// As in OrderHeader, a DataContext subscribes here when the line is attached; until then
        /// the setters only store values.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Overriding without calling through hides changes from a tracking DataContext.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Fires after the field is stored, carrying the exact property name passed by each setter.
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
    /// A supplier (creditor) of the branch.
    /// </summary>
    [Table(Name = "dbo.Supplier")]
    public class Supplier : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// A separate static from the other two classes, with the same role: one empty-name args
        /// object for all changing notifications.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private string _SupplierNumber;

        private string _SupplierName;

        private string _Address1;

        private string _Address2;

        private string _Address3;

        private string _Address4;

        private string _AddressCode;

        private System.Nullable<bool> _Vatable;

        /// <summary>
        /// Primary key, with CanBeNull false, so a supplier must have a number before insert and
        /// keeps it while it is tracked. The NVarChar(30) width matches OrderHeader.SupplierNumber.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SupplierNumber", DbType = "NVarChar(30) NOT NULL", CanBeNull = false, IsPrimaryKey = true)]
        public string SupplierNumber
        {
            get
            {
                return this._SupplierNumber;
            }
            set
            {
                // String comparison is ordinal, so numbers differing only in letter case count as
                // different values, both here and in any match against OrderHeader.SupplierNumber
                // done in memory.
                if ((this._SupplierNumber != value))
                {
                    this.SendPropertyChanging();
                    this._SupplierNumber = value;
                    this.SendPropertyChanged("SupplierNumber");
                }
            }
        }

        /// <summary>
        /// NVarChar(100), the same width as OrderHeader.SupplierName, so a name copied onto an
        /// order fits.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SupplierName", DbType = "NVarChar(100)")]
        public string SupplierName
        {
            get
            {
                return this._SupplierName;
            }
            set
            {
                if ((this._SupplierName != value))
                {
                    this.SendPropertyChanging();
                    this._SupplierName = value;
                    this.SendPropertyChanged("SupplierName");
                }
            }
        }

        /// <summary>
        /// These address widths equal the OrderHeader ones. A supplier address fits on an order
        /// only if it is copied field by field; nothing here copies it.
        /// </summary>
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

        /// <summary>
        /// NVarChar(20), like the header's AddressCode.
        /// </summary>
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

        /// <summary>
        /// Nullable bool with three states, so callers need == true or GetValueOrDefault() to test
        /// it. Nothing in this class relates it to OrderHeader.NoVat.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Vatable", DbType = "Bit")]
        public System.Nullable<bool> Vatable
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

        /// <summary>
        /// A DataContext subscribes on attach; a Supplier created with new raises events to no one.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Uses the shared empty-name args, so the property about to change is known only from the
        /// PropertyChanged that follows.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Allocates new args per call to carry the property name, as in the other two classes.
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
