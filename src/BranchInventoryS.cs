/*
 * Maps one row of dbo.BranchInventory onto an object that LINQ to SQL can load, track and save.
 * Each mapped column is held in a private field behind a property. The setter raises
 * PropertyChanging before the write and PropertyChanged after it, and only when the value actually
 * differs. Two foreign-key references tie the row to an InventoryS by ItemCode and to a
 * BranchConnection by BranchID. A child set of BranchInventoryAliaS rows is matched on the
 * ItemCode plus BranchID pair. The reference setters and the set's attach and detach callbacks
 * keep both sides of each link and the scalar key fields in step.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace PribeNia
{
    /// <summary>
    /// Binds the class to dbo.BranchInventory. When rows are read, LINQ to SQL writes each column
    /// straight into the Storage field its attribute names, so the setters and their notifications
    /// do not run during loading.
    /// </summary>
    [Table(Name = "dbo.BranchInventory")]
    public class BranchInventoryS : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One shared instance serves every PropertyChanging notification because its property name
        /// is empty. Listeners learn only that some member of this object is about to change, not
        /// which one.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private int _ID;

        /// <summary>
        /// Besides the BranchID setter, the BranchConnection setter writes this field directly: it
        /// copies the connection's ID, or 0 when the connection is cleared.
        /// </summary>
        private int _BranchID;

        /// <summary>
        /// Besides the ItemCode setter, the InventoryS setter writes this field directly: it copies
        /// the item's ItemCode, or null when the item is cleared.
        /// </summary>
        private string _ItemCode;

        private string _Barcode;

        /// <summary>
        /// Costs, prices and quantities are doubles to match the Float columns. Because setters
        /// compare with !=, assigning double.NaN is never equal to the stored value and always
        /// raises both events.
        /// </summary>
        private double _LRCost;

        private double _Selling;

        private double _WebPrice;

        private double _OnOrderQty;

        private double _OnHandQty;

        private double _ReOrderQty;

        private bool _Discountinued;

        /// <summary>
        /// On a new object the DateTime fields start at DateTime.MinValue until assigned. Their
        /// setters compare ticks only, so a value with equal ticks but a different Kind raises no
        /// events.
        /// </summary>
        private System.DateTime _CreateDate;

        private System.DateTime _LastActionDate;

        private System.DateTime _LastReceivedDate;

        private System.DateTime _LastSellingDate;

        private bool _Expired;

        /// <summary>
        /// Child rows; the constructor wires callbacks that run whenever an alias is added to or
        /// removed from this set.
        /// </summary>
        private EntitySet<BranchInventoryAliaS> _BranchInventoryAliaS;

        /// <summary>
        /// While this reference HasLoadedOrAssignedValue, the ItemCode setter refuses direct
        /// writes.
        /// </summary>
        private EntityRef<InventoryS> _InventoryS;

        /// <summary>
        /// While this reference HasLoadedOrAssignedValue, the BranchID setter refuses direct
        /// writes.
        /// </summary>
        private EntityRef<BranchConnection> _BranchConnection;

        public BranchInventoryS()
        {
            // The two callbacks make adding an alias to this set point the alias back at this row,
            // and removing one clear that back-reference.
            this._BranchInventoryAliaS = new EntitySet<BranchInventoryAliaS>(new Action<BranchInventoryAliaS>(this.attach_BranchInventoryAliaS), new Action<BranchInventoryAliaS>(this.detach_BranchInventoryAliaS));
            // A default EntityRef starts unloaded with HasLoadedOrAssignedValue false, so BranchID
            // and ItemCode can still be written directly on a fresh object.
            this._InventoryS = default(EntityRef<InventoryS>);
            this._BranchConnection = default(EntityRef<BranchConnection>);
        }

        /// <summary>
        /// IDENTITY primary key: the database assigns it on insert and AutoSync.OnInsert copies it
        /// back, so a new object reads 0 until SubmitChanges.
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
                // The equality test keeps repeated assignments of the same value silent, so
                // listeners only hear about real edits.
                if ((this._ID != value))
                {
                    // Changing is raised before the write so a listener such as the LINQ to SQL
                    // change tracker can capture the row's original state first.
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
                    // Once a BranchConnection is loaded or assigned, the key may only change
                    // through that reference. A direct write throws
                    // ForeignKeyReferenceAlreadyHasValueException and leaves the field untouched.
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
                    // Same guard for the item link: with InventoryS loaded, ItemCode changes only
                    // by assigning a different InventoryS.
                    if (this._InventoryS.HasLoadedOrAssignedValue)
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
        /// Barcode belongs to no association key, so it can change freely even while the references
        /// are loaded.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Barcode", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LRCost", DbType = "Float NOT NULL")]
        public double LRCost
        {
            get
            {
                return this._LRCost;
            }
            set
            {
                if ((this._LRCost != value))
                {
                    this.SendPropertyChanging();
                    this._LRCost = value;
                    this.SendPropertyChanged("LRCost");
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Discountinued", DbType = "Bit NOT NULL")]
        public bool Discountinued
        {
            get
            {
                return this._Discountinued;
            }
            set
            {
                if ((this._Discountinued != value))
                {
                    this.SendPropertyChanging();
                    this._Discountinued = value;
                    this.SendPropertyChanged("Discountinued");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CreateDate", DbType = "DateTime NOT NULL")]
        public System.DateTime CreateDate
        {
            get
            {
                return this._CreateDate;
            }
            set
            {
                if ((this._CreateDate != value))
                {
                    this.SendPropertyChanging();
                    this._CreateDate = value;
                    this.SendPropertyChanged("CreateDate");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LastActionDate", DbType = "DateTime NOT NULL")]
        public System.DateTime LastActionDate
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LastReceivedDate", DbType = "DateTime NOT NULL")]
        public System.DateTime LastReceivedDate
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LastSellingDate", DbType = "DateTime NOT NULL")]
        public System.DateTime LastSellingDate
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Expired", DbType = "Bit NOT NULL")]
        public bool Expired
        {
            get
            {
                return this._Expired;
            }
            set
            {
                if ((this._Expired != value))
                {
                    this.SendPropertyChanging();
                    this._Expired = value;
                    this.SendPropertyChanged("Expired");
                }
            }
        }

        /// <summary>
        /// Alias rows are matched on the pair ItemCode and BranchID, not on ID. The setter uses
        /// Assign to replace the set's contents instead of swapping the set object, so the attach
        /// and detach callbacks stay in force.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "BranchInventoryS_BranchInventoryAliaS", Storage = "_BranchInventoryAliaS", ThisKey = "ItemCode,BranchID", OtherKey = "ItemCode,BranchID")]
        public EntitySet<BranchInventoryAliaS> BranchInventoryAliaS
        {
            get
            {
                return this._BranchInventoryAliaS;
            }
            set
            {
                this._BranchInventoryAliaS.Assign(value);
            }
        }

        /// <summary>
        /// IsForeignKey puts the key on this side. This row's ItemCode must equal an
        /// InventoryS.ItemCode, which is the item's code column rather than its ID.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "InventoryS_BranchInventoryS", Storage = "_InventoryS", ThisKey = "ItemCode", OtherKey = "ItemCode", IsForeignKey = true)]
        public InventoryS InventoryS
        {
            get
            {
                return this._InventoryS.Entity;
            }
            set
            {
                InventoryS previousValue = this._InventoryS.Entity;
                // The second condition lets a first assignment run even when it equals the current
                // Entity, for example null onto an unloaded reference, so the reference becomes
                // marked as assigned.
                if (((previousValue != value)
                            || (this._InventoryS.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The reference is cleared before this row leaves the old item's set. That
                        // removal calls the item's detach callback, which assigns null back to
                        // this property; since the reference is already null and assigned, the
                        // nested call does nothing instead of recursing.
                        this._InventoryS.Entity = null;
                        previousValue.BranchInventoryS.Remove(this);
                    }
                    this._InventoryS.Entity = value;
                    if ((value != null))
                    {
                        // Adding to the new item's set calls its attach callback, which assigns
                        // this property again. Entity already equals value, so that nested call is
                        // a no-op.
                        value.BranchInventoryS.Add(this);
                        // The key is written to the field, not through ItemCode, because that
                        // setter would now throw with the reference holding a value. No
                        // PropertyChanged is raised for ItemCode itself.
                        this._ItemCode = value.ItemCode;
                    }
                    else
                    {
                        // Clearing the item leaves ItemCode null until another item is assigned.
                        this._ItemCode = default(string);
                    }
                    this.SendPropertyChanged("InventoryS");
                }
            }
        }

        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "BranchConnection_BranchInventoryS", Storage = "_BranchConnection", ThisKey = "BranchID", OtherKey = "ID", IsForeignKey = true)]
        public BranchConnection BranchConnection
        {
            get
            {
                return this._BranchConnection.Entity;
            }
            set
            {
                // Follows the same steps as the InventoryS setter. It clears the reference before
                // leaving the old connection's set, joins the new one's set, and copies the
                // connection's ID into BranchID; clearing the connection sets BranchID to 0.
                BranchConnection previousValue = this._BranchConnection.Entity;
                if (((previousValue != value)
                            || (this._BranchConnection.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._BranchConnection.Entity = null;
                        previousValue.BranchInventoryS.Remove(this);
                    }
                    this._BranchConnection.Entity = value;
                    if ((value != null))
                    {
                        value.BranchInventoryS.Add(this);
                        this._BranchID = value.ID;
                    }
                    else
                    {
                        this._BranchID = default(int);
                    }
                    this.SendPropertyChanged("BranchConnection");
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Called by every setter and by both alias callbacks; it does nothing when no one has
        /// subscribed.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// A new args object is built per call because it carries the changed property's name. The
        /// association setters pass the reference's name, not the key field's.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Runs when an alias is added to the set. It announces the change on this row, then makes
        /// this row the alias's BranchInventoryS.
        /// </summary>
        private void attach_BranchInventoryAliaS(BranchInventoryAliaS entity)
        {
            this.SendPropertyChanging();
            entity.BranchInventoryS = this;
        }

        /// <summary>
        /// Runs when an alias leaves the set, clearing the alias's back-reference so both sides
        /// agree.
        /// </summary>
        private void detach_BranchInventoryAliaS(BranchInventoryAliaS entity)
        {
            this.SendPropertyChanging();
            entity.BranchInventoryS = null;
        }
    }
}
