/*
 * Maps one row of dbo.Inventory onto a LINQ to SQL entity. The row holds an item's codes,
 * description, costs and prices, supplier, classification and picture columns. Each setter raises
 * PropertyChanging before the write and PropertyChanged after it, and only when the value really
 * changes. None of the scalar setters is guarded by a loaded reference, so every column can be
 * written directly. The one association is the BranchInventoryS set, the parent side of a link
 * keyed on ItemCode. Its attach and detach callbacks assign or clear each branch row's InventoryS,
 * and that row's setter then moves its own ItemCode to match.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace PribeNia
{
    /// <summary>
    /// Binds the class to dbo.Inventory. Loaded values go straight into the Storage fields named by
    /// each Column attribute, so no change events fire while rows are read.
    /// </summary>
    [Table(Name = "dbo.Inventory")]
    public class InventoryS : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Shared by every PropertyChanging call on every instance. Its empty name tells listeners
        /// only that this object is about to change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private int _ID;

        private int _BranchID;

        private string _ItemCode;

        private string _Barcode;

        private string _Description;

        private double _LRCost;

        private double _Selling;

        private double _WebPrice;

        private bool _SerialItem;

        private bool _IsAlias;

        private string _Supplier;

        private string _SupplierAlt;

        private bool _NonStockItem;

        private string _Unit;

        private double _Units;

        private string _InvGroup;

        private string _InvType;

        private string _InvBrand;

        private string _InvCalibre;

        private string _FAAction;

        private string _FAType;

        private int _FACalibreCode;

        private string _FAModel;

        private System.DateTime _CreateDate;

        private bool _Discountinued;

        private System.Data.Linq.Binary _Picture;

        private bool _PublishWeb;

        private System.DateTime _LastActionDate;

        private EntitySet<BranchInventoryS> _BranchInventoryS;

        public InventoryS()
        {
            // Wiring these callbacks is what makes a branch row added to the set point back at
            // this item and take its ItemCode. A removed row loses both.
            this._BranchInventoryS = new EntitySet<BranchInventoryS>(new Action<BranchInventoryS>(this.attach_BranchInventoryS), new Action<BranchInventoryS>(this.detach_BranchInventoryS));
        }

        /// <summary>
        /// The database fills this IDENTITY key on insert and AutoSync.OnInsert copies it back, so
        /// a new object reads 0 until SubmitChanges. Branch rows do not link on this value; they
        /// use ItemCode.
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
        /// A plain column here: no association uses it and its setter has no foreign-key guard.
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
                    this.SendPropertyChanging();
                    this._BranchID = value;
                    this.SendPropertyChanged("BranchID");
                }
            }
        }

        /// <summary>
        /// ItemCode is the value the BranchInventoryS set matches on. This setter writes only this
        /// object's field; rows already in the set keep the code they copied when they were
        /// attached.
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
                // String != compares contents ordinally and case-sensitively, so changing only
                // letter case, "ab" to "AB", counts as a change and raises both events.
                if ((this._ItemCode != value))
                {
                    this.SendPropertyChanging();
                    this._ItemCode = value;
                    this.SendPropertyChanged("ItemCode");
                }
            }
        }

        /// <summary>
        /// CanBeNull = false records that the column takes no null. The setter still accepts null,
        /// leaving the NOT NULL rule to the database when the row is submitted.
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

        /// <summary>
        /// NVarChar(MAX) gives Description no fixed length. The shorter columns, 50 for codes, 30
        /// for Supplier, SupplierAlt and Unit, 150 for FAType and FAModel, are not length-checked
        /// by their setters, so an overlong string is only refused by the database.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Description", DbType = "NVarChar(MAX) NOT NULL", CanBeNull = false)]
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
        /// The money columns are Float, so values are binary doubles. For example, assigning 0.1 +
        /// 0.2 to a field holding 0.3 counts as a change, because the sum is 0.30000000000000004.
        /// </summary>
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

        /// <summary>
        /// Bit NOT NULL flags map to plain bool, so a new object starts with every flag false until
        /// set.
        /// </summary>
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
        /// Limited to 30 characters by its column type; a 31-character value passes this setter
        /// unchanged.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Supplier", DbType = "NVarChar(30) NOT NULL", CanBeNull = false)]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SupplierAlt", DbType = "NVarChar(30) NOT NULL", CanBeNull = false)]
        public string SupplierAlt
        {
            get
            {
                return this._SupplierAlt;
            }
            set
            {
                if ((this._SupplierAlt != value))
                {
                    this.SendPropertyChanging();
                    this._SupplierAlt = value;
                    this.SendPropertyChanged("SupplierAlt");
                }
            }
        }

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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Unit", DbType = "NVarChar(30) NOT NULL", CanBeNull = false)]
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

        /// <summary>
        /// A double compared with !=, so assigning double.NaN is never equal to the stored value
        /// and always raises both events.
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
        /// InvGroup, InvType, InvBrand, InvCalibre and FAAction are all NVarChar(MAX) NOT NULL text
        /// columns with no length limit of their own.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_InvGroup", DbType = "NVarChar(MAX) NOT NULL", CanBeNull = false)]
        public string InvGroup
        {
            get
            {
                return this._InvGroup;
            }
            set
            {
                if ((this._InvGroup != value))
                {
                    this.SendPropertyChanging();
                    this._InvGroup = value;
                    this.SendPropertyChanged("InvGroup");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_InvType", DbType = "NVarChar(MAX) NOT NULL", CanBeNull = false)]
        public string InvType
        {
            get
            {
                return this._InvType;
            }
            set
            {
                if ((this._InvType != value))
                {
                    this.SendPropertyChanging();
                    this._InvType = value;
                    this.SendPropertyChanged("InvType");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_InvBrand", DbType = "NVarChar(MAX) NOT NULL", CanBeNull = false)]
        public string InvBrand
        {
            get
            {
                return this._InvBrand;
            }
            set
            {
                if ((this._InvBrand != value))
                {
                    this.SendPropertyChanging();
                    this._InvBrand = value;
                    this.SendPropertyChanged("InvBrand");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_InvCalibre", DbType = "NVarChar(MAX) NOT NULL", CanBeNull = false)]
        public string InvCalibre
        {
            get
            {
                return this._InvCalibre;
            }
            set
            {
                if ((this._InvCalibre != value))
                {
                    this.SendPropertyChanging();
                    this._InvCalibre = value;
                    this.SendPropertyChanged("InvCalibre");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_FAAction", DbType = "NVarChar(MAX) NOT NULL", CanBeNull = false)]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_FAType", DbType = "NVarChar(150) NOT NULL", CanBeNull = false)]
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
        /// An int column that defaults to 0 on a new object and compares by value.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_FACalibreCode", DbType = "Int NOT NULL")]
        public int FACalibreCode
        {
            get
            {
                return this._FACalibreCode;
            }
            set
            {
                if ((this._FACalibreCode != value))
                {
                    this.SendPropertyChanging();
                    this._FACalibreCode = value;
                    this.SendPropertyChanged("FACalibreCode");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_FAModel", DbType = "NVarChar(150) NOT NULL", CanBeNull = false)]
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
        /// DateTime != compares ticks only, so a value with equal ticks but a different Kind raises
        /// no events. A new object holds DateTime.MinValue until set.
        /// </summary>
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

        /// <summary>
        /// Picture is the only mapped column in this class without NOT NULL, so it may hold null.
        /// UpdateCheck.Never leaves it out of the original-value comparison LINQ to SQL makes when
        /// updating or deleting this row, so the image bytes are not sent back in that check.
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
        /// Another Bit flag, false on a new object.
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
        /// Set by callers only; no code in this class updates it when other members change.
        /// </summary>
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

        /// <summary>
        /// Parent side of the ItemCode link, so IsForeignKey is absent here; the key lives on the
        /// branch rows. The setter uses Assign to replace the set's contents, so the callbacks run
        /// for entries that come and go.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "InventoryS_BranchInventoryS", Storage = "_BranchInventoryS", ThisKey = "ItemCode", OtherKey = "ItemCode")]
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

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Called by every setter before the write and by both callbacks before a child's link
        /// changes, so a listening change tracker can capture this object's state first.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Builds fresh args on each call because the property name differs per call.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Invoked by the set when a branch row is added. Assigning that row's InventoryS makes it
        /// copy this item's ItemCode into its own key.
        /// </summary>
        private void attach_BranchInventoryS(BranchInventoryS entity)
        {
            this.SendPropertyChanging();
            entity.InventoryS = this;
        }

        /// <summary>
        /// Invoked when a branch row is removed. Clearing its InventoryS also sets that row's
        /// ItemCode to null until another item is assigned.
        /// </summary>
        private void detach_BranchInventoryS(BranchInventoryS entity)
        {
            this.SendPropertyChanging();
            entity.InventoryS = null;
        }
    }
}
