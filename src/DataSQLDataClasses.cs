/*
 * Maps three inventory tables (item aliases, per-warehouse alias stock and alternative numbers) to
 * LINQ to SQL entity classes, and declares a DataContext that exposes these and other tables as
 * queryable Table<T> properties. Each entity setter raises PropertyChanging before it stores a new
 * value and PropertyChanged after, so the context's change tracker can record original values and
 * mark the row dirty. Association properties keep both ends of a parent/child link in step: the
 * child's reference setter adds or removes itself from the parent's collection and copies the
 * parent's key into its own foreign-key field. The parent's EntitySet callbacks set the child's
 * reference in turn, and the ordering inside the reference setters stops that back-and-forth from
 * recursing.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data.SqlClient;
using MelvinixDataLib;
using MelvinixTransfers;

namespace PribeNia
{
	/// <summary>
	/// One row of dbo.InventoryAlias, which is a colour and size variant of an item with its own
	/// alias text, barcode, quantities, dates and alternative prices. It belongs to one Inventory
	/// through Itemcode = PartNumber, and it owns the warehouse rows whose Alias equals its Alias.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.InventoryAlias")]
	public class InventoryAlia : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// A single args object is reused for every PropertyChanging raise; its empty name means
		/// "some property is changing" rather than naming one.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private string _Itemcode;
		
		private string _Colour;
		
		private string _Size;
		
		private string _Alias;
		
		private string _AliasBarcode;
		
		private double _OnHandQty;
		
		private double _ConsOnHandQty;
		
		private System.DateTime _LastReceivedDate;
		
		private System.DateTime _LastSellingDate;
		
		private double _AltCost;
		
		private double _AltSelling;
		
		private double _OnOrderQty;

		/// <summary>
		/// Warehouse rows for this alias. The set invokes the attach and detach hooks below
		/// whenever an item is added or removed.
		/// </summary>
		private EntitySet<InventoryAliasWarehouse> _InventoryAliasWarehouses;
		
		/// <summary>
		/// Parent reference. Its default value has HasLoadedOrAssignedValue false, which the
		/// Itemcode setter and the Inventory setter both test.
		/// </summary>
		private EntityRef<Inventory> _Inventory;
		
    public InventoryAlia()
		{
			// Wires the collection's add and remove callbacks, so that adding a warehouse row here
			// points its InventoryAlia at this object and removing it clears that reference.
			this._InventoryAliasWarehouses = new EntitySet<InventoryAliasWarehouse>(new Action<InventoryAliasWarehouse>(this.attach_InventoryAliasWarehouses), new Action<InventoryAliasWarehouse>(this.detach_InventoryAliasWarehouses));
			this._Inventory = default(EntityRef<Inventory>);
		}
		
		/// <summary>
		/// Identity primary key. The database assigns it, and AutoSync.OnInsert reads it back after
		/// the insert, so any value set before SubmitChanges is replaced.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				// Every column setter follows this pattern: it ignores an equal value so the
				// entity is not marked dirty, and it raises changing before the store so the
				// tracker can snapshot the old state first.
				if ((this._ID != value))
				{
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Itemcode", DbType="NVarChar(30) NOT NULL", CanBeNull=false)]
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
					// Itemcode is the foreign key to Inventory.PartNumber. Once the Inventory
					// reference is loaded or assigned, editing the raw key would contradict it, so
					// the setter throws. To move the alias, assign the Inventory property instead,
					// which writes _Itemcode directly.
					if (this._Inventory.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._Itemcode = value;
					this.SendPropertyChanged("Itemcode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Colour", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Size", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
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
		/// Alias is the key that the warehouse association matches on both sides. Changing it here
		/// does not rewrite Alias on rows already in InventoryAliasWarehouses.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Alias", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AliasBarcode", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string AliasBarcode
		{
			get
			{
				return this._AliasBarcode;
			}
			set
			{
				if ((this._AliasBarcode != value))
				{
					this.SendPropertyChanging();
					this._AliasBarcode = value;
					this.SendPropertyChanged("AliasBarcode");
				}
			}
		}
		
		/// <summary>
		/// Quantities are stored as Float and read as double. The inequality check is an exact
		/// comparison, so any tiny difference counts as a change.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OnHandQty", DbType="Float NOT NULL")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ConsOnHandQty", DbType="Float NOT NULL")]
		public double ConsOnHandQty
		{
			get
			{
				return this._ConsOnHandQty;
			}
			set
			{
				if ((this._ConsOnHandQty != value))
				{
					this.SendPropertyChanging();
					this._ConsOnHandQty = value;
					this.SendPropertyChanged("ConsOnHandQty");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastReceivedDate", DbType="DateTime NOT NULL")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastSellingDate", DbType="DateTime NOT NULL")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AltCost", DbType="Float NOT NULL")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AltSelling", DbType="Float NOT NULL")]
		public double AltSelling
		{
			get
			{
				return this._AltSelling;
			}
			set
			{
				if ((this._AltSelling != value))
				{
					this.SendPropertyChanging();
					this._AltSelling = value;
					this.SendPropertyChanged("AltSelling");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OnOrderQty", DbType="Float NOT NULL")]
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
		/// One-to-many link matching this Alias to each warehouse row's Alias. The setter copies
		/// the given items into the existing set instead of replacing the field, so the callbacks
		/// wired in the constructor stay attached.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="InventoryAlia_InventoryAliasWarehouse", Storage="_InventoryAliasWarehouses", ThisKey="Alias", OtherKey="Alias")]
		public EntitySet<InventoryAliasWarehouse> InventoryAliasWarehouses
		{
			get
			{
				return this._InventoryAliasWarehouses;
			}
			set
			{
				this._InventoryAliasWarehouses.Assign(value);
			}
		}
		
		/// <summary>
		/// Parent side of the Inventory link, with IsForeignKey set. Itemcode here holds the
		/// parent's PartNumber.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Inventory1_InventoryAlia", Storage="_Inventory", ThisKey="Itemcode", OtherKey="PartNumber", IsForeignKey=true)]
		public Inventory Inventory
		{
			get
			{
				return this._Inventory.Entity;
			}
			set
			{
				Inventory previousValue = this._Inventory.Entity;
				// Proceeds when the parent actually differs, or when the reference has never been
				// loaded or assigned. The second case lets a first assignment, even of null, mark
				// the reference as assigned and set the key.
				if (((previousValue != value) 
							|| (this._Inventory.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Clearing this side before removing from the old parent's collection
						// means that any call back into this setter during the removal finds the
						// old and new values both null with the reference already assigned, so
						// that call does nothing.
						this._Inventory.Entity = null;
						previousValue.InventoryAlias.Remove(this);
					}
					this._Inventory.Entity = value;
					if ((value != null))
					{
						// After joining the new parent's collection, the key is copied straight
						// into the field. For example, a parent whose PartNumber is "A1" leaves
						// _Itemcode as "A1" without going through the Itemcode setter, which would
						// now throw.
						value.InventoryAlias.Add(this);
						this._Itemcode = value.PartNumber;
					}
					else
					{
						// Detaching from any parent resets the foreign key to null.
						this._Itemcode = default(string);
					}
					this.SendPropertyChanged("Inventory");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Does nothing when no one is subscribed. Otherwise it sends the shared unnamed args.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Allocates new args on each call because they carry the specific property name.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Runs when a warehouse row is added to InventoryAliasWarehouses. Setting its
		/// back-reference makes the child's setter copy this Alias into the child's Alias field.
		/// </summary>
		private void attach_InventoryAliasWarehouses(InventoryAliasWarehouse entity)
		{
			this.SendPropertyChanging();
			entity.InventoryAlia = this;
		}
		
		/// <summary>
		/// Runs when a warehouse row is removed. Clearing its back-reference makes the child's
		/// setter set the child's Alias to null.
		/// </summary>
		private void detach_InventoryAliasWarehouses(InventoryAliasWarehouse entity)
		{
			this.SendPropertyChanging();
			entity.InventoryAlia = null;
		}
	}
	
	/// <summary>
	/// Per-warehouse stock for one alias, linked to InventoryAlia by matching Alias values.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.InventoryAliasWarehouse")]
	public class InventoryAliasWarehouse : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private string _Alias;
		
		private double _OnHandQty;
		
		private double _ConsOnHandQty;
		
		private string _WareHouse;

		/// <summary>
		/// Reference to the owning alias. Until it is loaded or assigned, the Alias column may be
		/// edited directly.
		/// </summary>
		private EntityRef<InventoryAlia> _InventoryAlia;
		
    public InventoryAliasWarehouse()
		{
			this._InventoryAlia = default(EntityRef<InventoryAlia>);
		}

    /// <summary>
    /// Identity key, filled in by the database and read back on insert.
    /// </summary>
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Alias", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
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
					// This is the same guard as Itemcode on the parent class. Once the
					// InventoryAlia reference is set, the Alias key must change through that
					// reference, not here.
					if (this._InventoryAlia.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._Alias = value;
					this.SendPropertyChanged("Alias");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OnHandQty", DbType="Float NOT NULL")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ConsOnHandQty", DbType="Float NOT NULL")]
		public double ConsOnHandQty
		{
			get
			{
				return this._ConsOnHandQty;
			}
			set
			{
				if ((this._ConsOnHandQty != value))
				{
					this.SendPropertyChanging();
					this._ConsOnHandQty = value;
					this.SendPropertyChanged("ConsOnHandQty");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WareHouse", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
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
		/// Child end of the alias association. Alias here must equal the parent's Alias.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="InventoryAlia_InventoryAliasWarehouse", Storage="_InventoryAlia", ThisKey="Alias", OtherKey="Alias", IsForeignKey=true)]
		public InventoryAlia InventoryAlia
		{
			get
			{
				return this._InventoryAlia.Entity;
			}
			set
			{
				InventoryAlia previousValue = this._InventoryAlia.Entity;
				if (((previousValue != value) 
							|| (this._InventoryAlia.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Order matters here. Removing this row from the old parent's set calls
						// detach_InventoryAliasWarehouses, which assigns this property null again.
						// Because Entity was nulled first, that nested call sees null equal to
						// null on an assigned reference and returns instead of running the removal
						// path again.
						this._InventoryAlia.Entity = null;
						previousValue.InventoryAliasWarehouses.Remove(this);
					}
					this._InventoryAlia.Entity = value;
					if ((value != null))
					{
						// Adding to the new parent's set calls attach_InventoryAliasWarehouses,
						// which assigns this property the same parent again. Entity was already
						// set just above, so the nested call sees no change and stops. The
						// parent's Alias is then copied into the key.
						value.InventoryAliasWarehouses.Add(this);
						this._Alias = value.Alias;
					}
					else
					{
						this._Alias = default(string);
					}
					this.SendPropertyChanged("InventoryAlia");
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
	/// Alternative barcode and part number for an Inventory item, linked by PartNumber. All three
	/// text columns allow null.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.InventoryAltNumbers")]
	public class InventoryAltNumber : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private string _PartNumber;
		
		private string _AltBarcode;
		
		private string _AltPartNumber;
		
		private EntityRef<Inventory> _Inventory;
		
    public InventoryAltNumber()
		{
			this._Inventory = default(EntityRef<Inventory>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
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
		/// Nullable foreign key to Inventory.PartNumber. It is guarded like the other keys once the
		/// Inventory reference is set.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PartNumber", DbType="NVarChar(255)")]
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
					if (this._Inventory.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._PartNumber = value;
					this.SendPropertyChanged("PartNumber");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AltBarcode", DbType="NVarChar(255)")]
		public string AltBarcode
		{
			get
			{
				return this._AltBarcode;
			}
			set
			{
				if ((this._AltBarcode != value))
				{
					this.SendPropertyChanging();
					this._AltBarcode = value;
					this.SendPropertyChanged("AltBarcode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AltPartNumber", DbType="NVarChar(255)")]
		public string AltPartNumber
		{
			get
			{
				return this._AltPartNumber;
			}
			set
			{
				if ((this._AltPartNumber != value))
				{
					this.SendPropertyChanging();
					this._AltPartNumber = value;
					this.SendPropertyChanged("AltPartNumber");
				}
			}
		}
		
		/// <summary>
		/// Parent reference, kept in step with the parent's InventoryAltNumbers collection by the
		/// same remove, assign, add and copy-key sequence used in InventoryAlia.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Inventory1_InventoryAltNumber", Storage="_Inventory", ThisKey="PartNumber", OtherKey="PartNumber", IsForeignKey=true)]
		public Inventory Inventory
		{
			get
			{
				return this._Inventory.Entity;
			}
			set
			{
				Inventory previousValue = this._Inventory.Entity;
				if (((previousValue != value) 
							|| (this._Inventory.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Inventory.Entity = null;
						previousValue.InventoryAltNumbers.Remove(this);
					}
					this._Inventory.Entity = value;
					if ((value != null))
					{
						value.InventoryAltNumbers.Add(this);
						// Copies the parent's PartNumber into the key so the row joins to that
						// item when saved.
						this._PartNumber = value.PartNumber;
					}
					else
					{
						this._PartNumber = default(string);
					}
					this.SendPropertyChanged("Inventory");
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
	/// Context for the NewDataSQL database. The entity types listed below are the tables it can
	/// query and track.
	/// </summary>
	[global::System.Data.Linq.Mapping.DatabaseAttribute(Name="NewDataSQL")]
	public class BranchTablesDataContext : System.Data.Linq.DataContext
	{
		
		/// <summary>
		/// One static mapping source is shared by every context built through the constructors that
		/// do not take one, so the attribute metadata is read from the same source each time.
		/// </summary>
		private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();
	  /// <summary>
	  /// Takes its connection string from the application's settings.
	  /// </summary>
	  public BranchTablesDataContext() : base(global::melvinix.Properties.Settings.Default.NewDataSQLConnectionString, mappingSource)
		{
		}
		
		public BranchTablesDataContext(string connection) : base(connection, mappingSource)
		{
		}
		
		/// <summary>
		/// Uses a connection the caller already holds instead of a string.
		/// </summary>
		public BranchTablesDataContext(System.Data.IDbConnection connection) : base(connection, mappingSource)
		{
		}
		
		/// <summary>
		/// In these two overloads, the parameter shadows the static field, so the caller's mapping
		/// source is used instead of the shared one.
		/// </summary>
		public BranchTablesDataContext(string connection, System.Data.Linq.Mapping.MappingSource mappingSource) : base(connection, mappingSource)
		{
		}
		
		public BranchTablesDataContext(System.Data.IDbConnection connection, System.Data.Linq.Mapping.MappingSource mappingSource) : base(connection, mappingSource)
		{
		}
		
		/// <summary>
		/// Each table property calls GetTable&lt;T&gt;() on access. Queries written against the
		/// result are sent to the database only when they are enumerated.
		/// </summary>
		public System.Data.Linq.Table<InventoryAlia> InventoryAlias
		{
			get
			{
				return this.GetTable<InventoryAlia>();
			}
		}
		
		public System.Data.Linq.Table<InventoryAliasWarehouse> InventoryAliasWarehouses
		{
			get
			{
				return this.GetTable<InventoryAliasWarehouse>();
			}
		}
		
		public System.Data.Linq.Table<InventoryAltNumber> InventoryAltNumbers
		{
			get
			{
				return this.GetTable<InventoryAltNumber>();
			}
		}
		
		public System.Data.Linq.Table<InventoryWarehouse> InventoryWarehouses
		{
			get
			{
				return this.GetTable<InventoryWarehouse>();
			}
		}
		
		public System.Data.Linq.Table<InventoryColour> InventoryColours
		{
			get
			{
				return this.GetTable<InventoryColour>();
			}
		}
		
		public System.Data.Linq.Table<InventorySize> InventorySizes
		{
			get
			{
				return this.GetTable<InventorySize>();
			}
		}
		
		public System.Data.Linq.Table<Code> Codes
		{
			get
			{
				return this.GetTable<Code>();
			}
		}

		public System.Data.Linq.Table<CodeLinksGT> CodeLinksGTs
		{
			get
			{
				return this.GetTable<CodeLinksGT>();
			}
		}

		public System.Data.Linq.Table<CodeLinksTB> CodeLinksTBs
		{
			get
			{
				return this.GetTable<CodeLinksTB>();
			}
		}

		public System.Data.Linq.Table<OrderHeader> OrderHeaders
		{
			get
			{
				return this.GetTable<OrderHeader>();
			}
		}

		public System.Data.Linq.Table<NumberPool> NumberPools
		{
			get
			{
				return this.GetTable<NumberPool>();
			}
		}

		public System.Data.Linq.Table<Parameter> Parameters
		{
			get
			{
				return this.GetTable<Parameter>();
			}
		}
		
		/// <summary>
		/// Transfer request headers and lines are exposed as separate tables, and the context does
		/// not link them here.
		/// </summary>
		public System.Data.Linq.Table<TransferRequestHeader> TransferRequestHeaders
		{
			get
			{
				return this.GetTable<TransferRequestHeader>();
			}
		}
		
		public System.Data.Linq.Table<TransferRequestLine> TransferRequestLines
		{
			get
			{
				return this.GetTable<TransferRequestLine>();
			}
		}
		
		public System.Data.Linq.Table<Supplier> Suppliers
		{
			get
			{
				return this.GetTable<Supplier>();
			}
		}
		
		public System.Data.Linq.Table<GRVHeader> GRVHeaders
		{
			get
			{
				return this.GetTable<GRVHeader>();
			}
		}
		
		public System.Data.Linq.Table<OrderLine> OrderLines
		{
			get
			{
				return this.GetTable<OrderLine>();
			}
		}
		
		public System.Data.Linq.Table<TransfersIBTHeader> TransfersIBTHeaders
		{
			get
			{
				return this.GetTable<TransfersIBTHeader>();
			}
		}
		
		public System.Data.Linq.Table<TransfersIBTLine> TransfersIBTLines
		{
			get
			{
				return this.GetTable<TransfersIBTLine>();
			}
		}
		
		public System.Data.Linq.Table<TransfersIBTSerialNumber> TransfersIBTSerialNumbers
		{
			get
			{
				return this.GetTable<TransfersIBTSerialNumber>();
			}
		}
		
		public System.Data.Linq.Table<Customer> Customers
		{
			get
			{
				return this.GetTable<Customer>();
			}
		}
		
		/// <summary>
		/// Inventory rows are the parents whose PartNumber is referenced by InventoryAlia.Itemcode
		/// and InventoryAltNumber.PartNumber.
		/// </summary>
		public System.Data.Linq.Table<Inventory> Inventories
		{
			get
			{
				return this.GetTable<Inventory>();
			}
		}
	}
}
