/*
 * The group ("inter-branch") database's tables besides InventoryS and BranchInventoryS, as
 * InterBranchDataContext maps them: branches with their connection strings and creditor links,
 * branch alias stock, and branch sales and credits.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace PribeNia
{
    /// <summary>
    /// One branch of the group in dbo.BranchConnections: its code, name, flags and the connection
    /// strings of its database. It owns the branch's BranchCreditor rows and its BranchInventoryS rows,
    /// both through BranchID.
    /// </summary>
    [Table(Name = "dbo.BranchConnections")]
    public class BranchConnection : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One reusable argument shared by every PropertyChanging event of this type; it names no
        /// property, because a listener only needs to know the entity is about to change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// The column attributes name these fields as Storage, so rows read from the database fill
        /// them directly without running the setters or raising events.
        /// </summary>
        private int _ID;

        /// <summary>
        /// Branch code text; other tables refer to a branch by this code, for example
        /// BranchCreditor.LinkedBranchCode.
        /// </summary>
        private string _BranchCode;

        private string _BranchName;

        private bool _AllowSuggestedOrders;

        private bool _IsMaster;

        /// <summary>
        /// Holds the connection string used from outside the branch's network; the local one is
        /// kept apart in _ConnectionStringLocal.
        /// </summary>
        private string _ConnectionString;

        private string _ConnectionStringLocal;

        private string _DNSUrl;

        /// <summary>
        /// Creditor rows whose BranchID equals this ID; the set object is made once in the
        /// constructor and is kept from then on.
        /// </summary>
        private EntitySet<BranchCreditor> _BranchCreditors;

        /// <summary>
        /// Branch stock rows of this branch, held the same way as the creditor set.
        /// </summary>
        private EntitySet<BranchInventoryS> _BranchInventoryS;

        /// <summary>
        /// Each set gets callbacks for when an entity is added or removed, so putting a child in a
        /// set also points the child back at this branch.
        /// </summary>
        public BranchConnection()
        {
            this._BranchCreditors = new EntitySet<BranchCreditor>(new Action<BranchCreditor>(this.attach_BranchCreditors), new Action<BranchCreditor>(this.detach_BranchCreditors));
            this._BranchInventoryS = new EntitySet<BranchInventoryS>(new Action<BranchInventoryS>(this.attach_BranchInventoryS), new Action<BranchInventoryS>(this.detach_BranchInventoryS));
        }

        /// <summary>
        /// Identity key: the database generates it on insert and AutoSync.OnInsert reads it back
        /// into _ID after SubmitChanges, so unless set, a new branch has ID 0 until it is saved.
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
                // Events fire only on a real change; assigning the current value does nothing at
                // all.
                if ((this._ID != value))
                {
                    // PropertyChanging is raised before the field is written, so a listener sees
                    // the entity while it still holds its old value.
                    this.SendPropertyChanging();
                    this._ID = value;
                    // PropertyChanged carries the property name, unlike PropertyChanging, so bound
                    // controls know which value to refresh.
                    this.SendPropertyChanged("ID");
                }
            }
        }

        /// <summary>
        /// Nullable text of up to 50 characters; the setter compares strings by value, so assigning
        /// an equal string raises no events.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_BranchCode", DbType = "NVarChar(50)")]
        public string BranchCode
        {
            get
            {
                return this._BranchCode;
            }
            set
            {
                if ((this._BranchCode != value))
                {
                    this.SendPropertyChanging();
                    this._BranchCode = value;
                    this.SendPropertyChanged("BranchCode");
                }
            }
        }

        /// <summary>
        /// Up to 100 characters; null is allowed.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_BranchName", DbType = "NVarChar(100)")]
        public string BranchName
        {
            get
            {
                return this._BranchName;
            }
            set
            {
                if ((this._BranchName != value))
                {
                    this.SendPropertyChanging();
                    this._BranchName = value;
                    this.SendPropertyChanged("BranchName");
                }
            }
        }

        /// <summary>
        /// Bit NOT NULL maps to a plain bool, so a new instance starts as false.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_AllowSuggestedOrders", DbType = "Bit NOT NULL")]
        public bool AllowSuggestedOrders
        {
            get
            {
                return this._AllowSuggestedOrders;
            }
            set
            {
                if ((this._AllowSuggestedOrders != value))
                {
                    this.SendPropertyChanging();
                    this._AllowSuggestedOrders = value;
                    this.SendPropertyChanged("AllowSuggestedOrders");
                }
            }
        }

        /// <summary>
        /// Also Bit NOT NULL, read and written the same way as AllowSuggestedOrders.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_IsMaster", DbType = "Bit NOT NULL")]
        public bool IsMaster
        {
            get
            {
                return this._IsMaster;
            }
            set
            {
                if ((this._IsMaster != value))
                {
                    this.SendPropertyChanging();
                    this._IsMaster = value;
                    this.SendPropertyChanged("IsMaster");
                }
            }
        }

        /// <summary>
        /// Stored connection strings keep the layout clsBranches parses ("Data Source=host,port;Initial
        /// Catalog=name;..."); ConnectionString reaches the branch from elsewhere, ConnectionStringLocal on
        /// the local network.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ConnectionString", DbType = "NVarChar(500)")]
        public string ConnectionString
        {
            get
            {
                return this._ConnectionString;
            }
            set
            {
                if ((this._ConnectionString != value))
                {
                    this.SendPropertyChanging();
                    this._ConnectionString = value;
                    this.SendPropertyChanged("ConnectionString");
                }
            }
        }

        /// <summary>
        /// Both connection-string columns take up to 500 characters and may be null.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ConnectionStringLocal", DbType = "NVarChar(500)")]
        public string ConnectionStringLocal
        {
            get
            {
                return this._ConnectionStringLocal;
            }
            set
            {
                if ((this._ConnectionStringLocal != value))
                {
                    this.SendPropertyChanging();
                    this._ConnectionStringLocal = value;
                    this.SendPropertyChanged("ConnectionStringLocal");
                }
            }
        }

        /// <summary>
        /// A name that resolves to the branch server, or an empty string when there is none. The column is
        /// NOT NULL, so callers testing for "" never meet null.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_DNSUrl", DbType = "NVarChar(200) NOT NULL", CanBeNull = false)]
        public string DNSUrl
        {
            get
            {
                return this._DNSUrl;
            }
            // The setter itself accepts null; only the column mapping records that null is not
            // allowed.
            set
            {
                if ((this._DNSUrl != value))
                {
                    this.SendPropertyChanging();
                    this._DNSUrl = value;
                    this.SendPropertyChanged("DNSUrl");
                }
            }
        }

        /// <summary>
        /// Parent side of the link from ID to BranchCreditors.BranchID; it has no IsForeignKey, so
        /// the key lives on the creditor rows.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "BranchConnection_BranchCreditor", Storage = "_BranchCreditors", ThisKey = "ID", OtherKey = "BranchID")]
        public EntitySet<BranchCreditor> BranchCreditors
        {
            get
            {
                return this._BranchCreditors;
            }
            set
            {
                // Assign fills the existing set from the given items instead of swapping in the
                // new collection, so the set made in the constructor, with its callbacks, stays in
                // place.
                this._BranchCreditors.Assign(value);
            }
        }

        /// <summary>
        /// Links ID to BranchInventoryS.BranchID in the same parent-side way.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "BranchConnection_BranchInventoryS", Storage = "_BranchInventoryS", ThisKey = "ID", OtherKey = "BranchID")]
        public EntitySet<BranchInventoryS> BranchInventoryS
        {
            get
            {
                return this._BranchInventoryS;
            }
            set
            {
                this._BranchInventoryS.Assign(value);
            }
        }

        /// <summary>
        /// Raised with the shared nameless argument before a mapped field or link changes.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// With no subscriber this does nothing; being protected and virtual lets a subclass change
        /// how the change is announced.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// A new argument is made on each call because each one names its property.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Runs when a creditor is added to BranchCreditors; setting the child's BranchConnection
        /// makes its setter copy this ID into the child's BranchID.
        /// </summary>
        private void attach_BranchCreditors(BranchCreditor entity)
        {
            this.SendPropertyChanging();
            entity.BranchConnection = this;
        }

        /// <summary>
        /// Runs when a creditor leaves the set; clearing the child's reference drops its BranchID
        /// to 0 unless it is then given another branch.
        /// </summary>
        private void detach_BranchCreditors(BranchCreditor entity)
        {
            this.SendPropertyChanging();
            entity.BranchConnection = null;
        }

        /// <summary>
        /// Runs when a stock row joins BranchInventoryS, pointing the row back at this branch.
        /// </summary>
        private void attach_BranchInventoryS(BranchInventoryS entity)
        {
            this.SendPropertyChanging();
            entity.BranchConnection = this;
        }

        /// <summary>
        /// Runs when a stock row leaves BranchInventoryS, clearing the row's reference to this
        /// branch.
        /// </summary>
        private void detach_BranchInventoryS(BranchInventoryS entity)
        {
            this.SendPropertyChanging();
            entity.BranchConnection = null;
        }
    }

    /// <summary>
    /// A creditor entry of a receiving branch (BranchID) that stands for another branch of the group
    /// (LinkedBranchCode): CreditorsNumber is that branch's supplier number in the receiving branch's
    /// database.
    /// </summary>
    [Table(Name = "dbo.BranchCreditors")]
    public class BranchCreditor : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Each entity type keeps its own copy of this shared nameless argument.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private int _ID;

        /// <summary>
        /// Key of the receiving branch in BranchConnections; kept in step with _BranchConnection by
        /// the reference setter.
        /// </summary>
        private int _BranchID;

        private string _LinkedBranchCode;

        private string _CreditorsNumber;

        private string _CreditorsName;

        private bool _IsConsignment;

        /// <summary>
        /// Holds the parent branch once it is loaded or assigned; while it is neither, BranchID can
        /// still be set directly.
        /// </summary>
        private EntityRef<BranchConnection> _BranchConnection;

        /// <summary>
        /// The reference starts empty, so BranchID can be assigned freely until a parent is loaded
        /// or assigned.
        /// </summary>
        public BranchCreditor()
        {
            this._BranchConnection = default(EntityRef<BranchConnection>);
        }

        /// <summary>
        /// Identity key, generated by the database and read back on insert like the branch ID.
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
        /// Foreign key to BranchConnections.ID.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_BranchID", DbType = "Int NOT NULL")]
        public int BranchID
        {
            get
            {
                return this._BranchID;
            }
            set
            {
                if ((this._BranchID != value))
                {
                    // Once the parent branch is loaded or assigned, changing the key directly
                    // throws ForeignKeyReferenceAlreadyHasValueException; move the creditor by
                    // setting BranchConnection instead, which keeps key and reference in step.
                    if (this._BranchConnection.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._BranchID = value;
                    this.SendPropertyChanged("BranchID");
                }
            }
        }

        /// <summary>
        /// Matched to a branch only by text; no association is mapped for it.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LinkedBranchCode", DbType = "NVarChar(50)")]
        public string LinkedBranchCode
        {
            get
            {
                return this._LinkedBranchCode;
            }
            set
            {
                if ((this._LinkedBranchCode != value))
                {
                    this.SendPropertyChanging();
                    this._LinkedBranchCode = value;
                    this.SendPropertyChanged("LinkedBranchCode");
                }
            }
        }

        /// <summary>
        /// Up to 50 characters and nullable; the creditor's name is kept alongside in
        /// CreditorsName.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CreditorsNumber", DbType = "NVarChar(50)")]
        public string CreditorsNumber
        {
            get
            {
                return this._CreditorsNumber;
            }
            set
            {
                if ((this._CreditorsNumber != value))
                {
                    this.SendPropertyChanging();
                    this._CreditorsNumber = value;
                    this.SendPropertyChanged("CreditorsNumber");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CreditorsName", DbType = "NVarChar(100)")]
        public string CreditorsName
        {
            get
            {
                return this._CreditorsName;
            }
            set
            {
                if ((this._CreditorsName != value))
                {
                    this.SendPropertyChanging();
                    this._CreditorsName = value;
                    this.SendPropertyChanged("CreditorsName");
                }
            }
        }

        /// <summary>
        /// Bit NOT NULL, so false unless set.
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
        /// Child side of the link: IsForeignKey marks BranchID here as the column that holds
        /// BranchConnections.ID.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "BranchConnection_BranchCreditor", Storage = "_BranchConnection", ThisKey = "BranchID", OtherKey = "ID", IsForeignKey = true)]
        public BranchConnection BranchConnection
        {
            get
            {
                return this._BranchConnection.Entity;
            }
            set
            {
                BranchConnection previousValue = this._BranchConnection.Entity;
                // Proceeds on a real change, or on the first assignment even of null, because an
                // untouched reference has no loaded or assigned value yet.
                if (((previousValue != value)
                            || (this._BranchConnection.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The reference is cleared before leaving the old branch's set, so when
                        // that branch's detach callback assigns null back into this setter, it
                        // finds no previous value and an assigned reference, and returns without
                        // doing anything.
                        this._BranchConnection.Entity = null;
                        previousValue.BranchCreditors.Remove(this);
                    }
                    this._BranchConnection.Entity = value;
                    if ((value != null))
                    {
                        // Joining the new branch's set runs its attach callback, which assigns the
                        // same branch here again; that call does nothing because the value is
                        // unchanged and already assigned.
                        value.BranchCreditors.Add(this);
                        // The key follows the reference, so a branch with ID 3 sets BranchID to 3;
                        // writing the field skips the BranchID setter, which would throw now that
                        // the reference is assigned.
                        this._BranchID = value.ID;
                    }
                    else
                    {
                        // With no branch, BranchID falls to 0.
                        this._BranchID = default(int);
                    }
                    // Only the reference's name is reported, though BranchID may have changed with
                    // it.
                    this.SendPropertyChanged("BranchConnection");
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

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
    /// One alias (colour and size variant) of an item at one branch, in dbo.BranchInventoryAlias. It
    /// belongs to the BranchInventoryS row with the same ItemCode and BranchID.
    /// </summary>
    [Table(Name = "dbo.BranchInventoryAlias")]
    public class BranchInventoryAliaS : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Shared nameless argument for this type's PropertyChanging events.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private int _ID;

        private string _ItemCode;

        private int _BranchID;

        private string _Alias;

        private string _Colour;

        private string _Size;

        /// <summary>
        /// Quantity on hand for this variant at its branch, as a double.
        /// </summary>
        private double _OnHandQty;

        private double _AltCost;

        /// <summary>
        /// Parent stock row, matched on both ItemCode and BranchID together.
        /// </summary>
        private EntityRef<BranchInventoryS> _BranchInventoryS;

        public BranchInventoryAliaS()
        {
            // Starts with no parent, so ItemCode and BranchID may be set directly until one is
            // loaded or assigned.
            this._BranchInventoryS = default(EntityRef<BranchInventoryS>);
        }

        /// <summary>
        /// Identity key, generated by the database and read back on insert.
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
        /// First part of the composite key to the parent; CanBeNull = false records that the column
        /// takes no null.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ItemCode", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string ItemCode
        {
            get
            {
                return this._ItemCode;
            }
            set
            {
                if ((this._ItemCode != value))
                {
                    // The item code cannot change directly once a parent row is loaded or
                    // assigned; set BranchInventoryS instead.
                    if (this._BranchInventoryS.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._ItemCode = value;
                    this.SendPropertyChanged("ItemCode");
                }
            }
        }

        /// <summary>
        /// Second part of the composite link to the parent row.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_BranchID", DbType = "Int NOT NULL")]
        public int BranchID
        {
            get
            {
                return this._BranchID;
            }
            set
            {
                if ((this._BranchID != value))
                {
                    // Throws for the same reason as ItemCode when the parent is already loaded or
                    // assigned.
                    if (this._BranchInventoryS.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._BranchID = value;
                    this.SendPropertyChanged("BranchID");
                }
            }
        }

        /// <summary>
        /// Alias code of this variant, up to 50 characters and nullable.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Alias", DbType = "NVarChar(50)")]
        public string Alias
        {
            get
            {
                return this._Alias;
            }
            set
            {
                if ((this._Alias != value))
                {
                    this.SendPropertyChanging();
                    this._Alias = value;
                    this.SendPropertyChanged("Alias");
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

        /// <summary>
        /// Float NOT NULL maps to double; NaN never equals itself, so assigning NaN always raises
        /// both events.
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
        /// Cost of this variant, as a double.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_AltCost", DbType = "Float NOT NULL")]
        public double AltCost
        {
            get
            {
                return this._AltCost;
            }
            set
            {
                if ((this._AltCost != value))
                {
                    this.SendPropertyChanging();
                    this._AltCost = value;
                    this.SendPropertyChanged("AltCost");
                }
            }
        }

        /// <summary>
        /// Composite foreign key: the pair ItemCode, BranchID here must match the same pair on the
        /// parent row.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "BranchInventoryS_BranchInventoryAliaS", Storage = "_BranchInventoryS", ThisKey = "ItemCode,BranchID", OtherKey = "ItemCode,BranchID", IsForeignKey = true)]
        public BranchInventoryS BranchInventoryS
        {
            get
            {
                return this._BranchInventoryS.Entity;
            }
            set
            {
                BranchInventoryS previousValue = this._BranchInventoryS.Entity;
                // Proceeds on a change of parent, or on the first assignment when the reference
                // was never loaded.
                if (((previousValue != value)
                            || (this._BranchInventoryS.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // Cleared first, so any assignment of null back into this setter while
                        // leaving the old set finds no previous value and does nothing.
                        this._BranchInventoryS.Entity = null;
                        previousValue.BranchInventoryAliaS.Remove(this);
                    }
                    this._BranchInventoryS.Entity = value;
                    if ((value != null))
                    {
                        // Adding to the new parent's set keeps that parent's list of aliases in
                        // step with this reference.
                        value.BranchInventoryAliaS.Add(this);
                        // Both key parts are copied from the parent, for example item "A1" at
                        // branch 2 gives ItemCode "A1" and BranchID 2, bypassing the setters that
                        // would now throw.
                        this._ItemCode = value.ItemCode;
                        this._BranchID = value.BranchID;
                    }
                    else
                    {
                        // Without a parent, ItemCode becomes null and BranchID 0.
                        this._ItemCode = default(string);
                        this._BranchID = default(int);
                    }
                    // Only the reference's name is reported, though both key fields may have
                    // changed with it.
                    this.SendPropertyChanged("BranchInventoryS");
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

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
    /// One sold quantity of an item (or of one of its aliases, AliasItemcode) at a branch on a day.
    /// </summary>
    [Table(Name = "dbo.BranchSales")]
    public class BranchSale : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Shared nameless argument for this type's PropertyChanging events.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private int _ID;

        /// <summary>
        /// Plain int with no mapped association, so its setter has no reference check and can
        /// change at any time.
        /// </summary>
        private int _BranchID;

        private string _ItemCode;

        /// <summary>
        /// Nullable, up to 50 characters; holds the alias code for a sale of a variant.
        /// </summary>
        private string _AliasItemcode;

        /// <summary>
        /// DateTime NOT NULL, so a new instance holds DateTime.MinValue until set.
        /// </summary>
        private System.DateTime _InvoiceDate;

        private double _SalesQty;

        private double _Cost;

        private double _Selling;

        /// <summary>
        /// Identity key, generated by the database and read back on insert.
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_BranchID", DbType = "Int NOT NULL")]
        public int BranchID
        {
            get
            {
                return this._BranchID;
            }
            set
            {
                if ((this._BranchID != value))
                {
                    this.SendPropertyChanging();
                    this._BranchID = value;
                    this.SendPropertyChanged("BranchID");
                }
            }
        }

        /// <summary>
        /// Nullable item code, up to 50 characters; no link ties it to a stock row.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ItemCode", DbType = "NVarChar(50)")]
        public string ItemCode
        {
            get
            {
                return this._ItemCode;
            }
            set
            {
                if ((this._ItemCode != value))
                {
                    this.SendPropertyChanging();
                    this._ItemCode = value;
                    this.SendPropertyChanged("ItemCode");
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_InvoiceDate", DbType = "DateTime NOT NULL")]
        public System.DateTime InvoiceDate
        {
            get
            {
                return this._InvoiceDate;
            }
            set
            {
                // DateTime equality compares ticks only, so the same instant with a different Kind
                // raises no events and keeps the old value's Kind.
                if ((this._InvoiceDate != value))
                {
                    this.SendPropertyChanging();
                    this._InvoiceDate = value;
                    this.SendPropertyChanged("InvoiceDate");
                }
            }
        }

        /// <summary>
        /// SalesQty, Cost and Selling are all Float NOT NULL and read as double.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SalesQty", DbType = "Float NOT NULL")]
        public double SalesQty
        {
            get
            {
                return this._SalesQty;
            }
            set
            {
                if ((this._SalesQty != value))
                {
                    this.SendPropertyChanging();
                    this._SalesQty = value;
                    this.SendPropertyChanged("SalesQty");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Cost", DbType = "Float NOT NULL")]
        public double Cost
        {
            get
            {
                return this._Cost;
            }
            set
            {
                if ((this._Cost != value))
                {
                    this.SendPropertyChanging();
                    this._Cost = value;
                    this.SendPropertyChanged("Cost");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Selling", DbType = "Float NOT NULL")]
        public double Selling
        {
            get
            {
                return this._Selling;
            }
            set
            {
                if ((this._Selling != value))
                {
                    this.SendPropertyChanging();
                    this._Selling = value;
                    this.SendPropertyChanged("Selling");
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raised before any column here changes, with the shared nameless argument.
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
    /// One credited (returned) quantity of an item or alias at a branch on a day.
    /// </summary>
    [Table(Name = "dbo.BranchCredits")]
    public class BranchCredit : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Shared nameless argument for this type's PropertyChanging events.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private int _ID;

        /// <summary>
        /// Branch of the credit; like BranchSale, a plain key with no mapped link.
        /// </summary>
        private int _BranchID;

        private string _ItemCode;

        private string _AliasItemcode;

        /// <summary>
        /// Date of the credit note; DateTime NOT NULL, so DateTime.MinValue until set.
        /// </summary>
        private System.DateTime _CreditNoteDate;

        /// <summary>
        /// Credited quantity as a double; Float NOT NULL, so 0 until set.
        /// </summary>
        private double _CreditQty;

        /// <summary>
        /// Identity key, generated by the database and read back on insert.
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_BranchID", DbType = "Int NOT NULL")]
        public int BranchID
        {
            get
            {
                return this._BranchID;
            }
            set
            {
                if ((this._BranchID != value))
                {
                    this.SendPropertyChanging();
                    this._BranchID = value;
                    this.SendPropertyChanged("BranchID");
                }
            }
        }

        /// <summary>
        /// Nullable item code, up to 50 characters.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ItemCode", DbType = "NVarChar(50)")]
        public string ItemCode
        {
            get
            {
                return this._ItemCode;
            }
            set
            {
                if ((this._ItemCode != value))
                {
                    this.SendPropertyChanging();
                    this._ItemCode = value;
                    this.SendPropertyChanged("ItemCode");
                }
            }
        }

        /// <summary>
        /// Nullable alias code for a credit on a variant.
        /// </summary>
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CreditNoteDate", DbType = "DateTime NOT NULL")]
        public System.DateTime CreditNoteDate
        {
            get
            {
                return this._CreditNoteDate;
            }
            set
            {
                // Compared by ticks like BranchSale.InvoiceDate, so a change of Kind alone raises
                // no events.
                if ((this._CreditNoteDate != value))
                {
                    this.SendPropertyChanging();
                    this._CreditNoteDate = value;
                    this.SendPropertyChanged("CreditNoteDate");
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
                // Like the other double columns, a NaN assignment always counts as a change.
                if ((this._CreditQty != value))
                {
                    this.SendPropertyChanging();
                    this._CreditQty = value;
                    this.SendPropertyChanged("CreditQty");
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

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
    /// A debtor row of the group database. Only the context lists it, so only its key is mapped.
    /// </summary>
    [Table(Name = "dbo.BranchDebtor")]
    public class BranchDebtor : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Shared nameless argument for this type's PropertyChanging events.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// The only mapped field, so queries on this table read and write just the key.
        /// </summary>
        private int _ID;

        /// <summary>
        /// Identity key, generated by the database and read back on insert like the other types'
        /// keys.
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
        /// Kept so this type offers the same change events as the other mapped types.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Reports the property name, which can only be "ID" here.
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
