/*
 * Maps two tables of a branch database for LINQ to SQL. NumberPool has one row per kind of
 * document number, keyed by NUMBERTYPE, with thirty text slot columns. Parameter is keyed by a
 * server-generated identity and holds a branch code plus four pairs of prefix and int counter.
 * Every column attribute names a private field as Storage, so rows loaded from the database fill
 * the fields without running setters. Each setter compares the values, raises PropertyChanging,
 * assigns, then raises PropertyChanged, and an attached DataContext uses those notifications to
 * learn which objects to write on SubmitChanges.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace MelvinixDataLib
{
    /// <summary>
    /// The pool of up to 30 prepared document numbers of one kind (PORDER, IWT, TRANSREQ, JOBCARD).
    /// </summary>
    [Table(Name = "dbo.NumberPool")]
    public class NumberPool : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One static instance serves every NumberPool and every PropertyChanging event. Its
        /// property name is empty because the change tracker only needs to know that this object is
        /// about to change, not which column, and sharing it avoids an allocation on each setter
        /// call.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// Primary key of the row, one row per kind. LINQ to SQL identifies a tracked object by
        /// this value, so changing it on a row that came from a query is refused when changes are
        /// submitted; it does not rename the row. Fetch or insert a different row instead.
        /// </summary>
        private string _NUMBERTYPE;

        /// <summary>
        /// Slot fields are null in a NumberPool created with new. Because each slot column is NOT
        /// NULL, all thirty must be given a value before the object is inserted, or the database
        /// rejects the row.
        /// </summary>
        private string _Num1;

        private string _Num2;

        private string _Num3;

        private string _Num4;

        private string _Num5;

        private string _Num6;

        private string _Num7;

        private string _Num8;

        private string _Num9;

        private string _Num10;

        private string _Num11;

        private string _Num12;

        private string _Num13;

        private string _Num14;

        private string _Num15;

        private string _Num16;

        private string _Num17;

        private string _Num18;

        private string _Num19;

        private string _Num20;

        private string _Num21;

        private string _Num22;

        private string _Num23;

        private string _Num24;

        private string _Num25;

        private string _Num26;

        private string _Num27;

        private string _Num28;

        private string _Num29;

        /// <summary>
        /// Thirtieth and last slot field. The class has no further slot columns, so one pool row
        /// can hold at most thirty numbers at a time.
        /// </summary>
        private string _Num30;

        /// <summary>
        /// clsNumberPool reads this row's public properties by reflection and by column
        /// position: NUMBERTYPE first, then Num1..Num30 in order. No other public property may
        /// be added.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_NUMBERTYPE", DbType = "NVarChar(20) NOT NULL", CanBeNull = false, IsPrimaryKey = true)]
        public string NUMBERTYPE
        {
            // Reads return the cached field only and run no query. The value is whatever was
            // loaded or last set, even if the row has since changed in the database.
            get
            {
                return this._NUMBERTYPE;
            }
            set
            {
                // String != compares by value with ordinal characters, so assigning an equal
                // string is a no-op that raises no events and leaves the row unmodified. Changing
                // "PORDER" to "porder" does count as a change and is written.
                if ((this._NUMBERTYPE != value))
                {
                    // Raised before the field changes so an attached DataContext can keep the old
                    // values as the originals. If it were raised after the assignment, the new
                    // value would be taken as original and the edit would not be detected as an
                    // update.
                    this.SendPropertyChanging();
                    this._NUMBERTYPE = value;
                    // Raised after the assignment with the exact property name, so listeners that
                    // re-read the property see the new value. A mistyped name here would notify
                    // the wrong property, or one that does not exist.
                    this.SendPropertyChanged("NUMBERTYPE");
                }
            }
        }

        /// <summary>
        /// Each slot holds a number, a number followed by ",INUSE", or "0" for a used slot that
        /// CheckPool refills; the columns default to "0".
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Num1", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string Num1
        {
            get
            {
                return this._Num1;
            }
            // Slot setters accept any string, null included. Nothing here checks the 50-character
            // limit or the slot's format, so a bad value fails only when the row is written.
            set
            {
                if ((this._Num1 != value))
                {
                    this.SendPropertyChanging();
                    this._Num1 = value;
                    this.SendPropertyChanged("Num1");
                }
            }
        }

        /// <summary>
        /// Num2 through Num30 repeat the Num1 mapping exactly: the same NVarChar(50) NOT NULL type
        /// and the same setter steps, with only the field and the notified name changing. A copied
        /// setter must have its name string changed as well.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Num2", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string Num2
        {
            get
            {
                return this._Num2;
            }
            set
            {
                if ((this._Num2 != value))
                {
                    this.SendPropertyChanging();
                    this._Num2 = value;
                    this.SendPropertyChanged("Num2");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Num3", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string Num3
        {
            get
            {
                return this._Num3;
            }
            set
            {
                if ((this._Num3 != value))
                {
                    this.SendPropertyChanging();
                    this._Num3 = value;
                    this.SendPropertyChanged("Num3");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Num4", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string Num4
        {
            get
            {
                return this._Num4;
            }
            set
            {
                if ((this._Num4 != value))
                {
                    this.SendPropertyChanging();
                    this._Num4 = value;
                    this.SendPropertyChanged("Num4");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Num5", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string Num5
        {
            get
            {
                return this._Num5;
            }
            set
            {
                if ((this._Num5 != value))
                {
                    this.SendPropertyChanging();
                    this._Num5 = value;
                    this.SendPropertyChanged("Num5");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Num6", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string Num6
        {
            get
            {
                return this._Num6;
            }
            set
            {
                if ((this._Num6 != value))
                {
                    this.SendPropertyChanging();
                    this._Num6 = value;
                    this.SendPropertyChanged("Num6");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Num7", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string Num7
        {
            get
            {
                return this._Num7;
            }
            set
            {
                if ((this._Num7 != value))
                {
                    this.SendPropertyChanging();
                    this._Num7 = value;
                    this.SendPropertyChanged("Num7");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Num8", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string Num8
        {
            get
            {
                return this._Num8;
            }
            set
            {
                if ((this._Num8 != value))
                {
                    this.SendPropertyChanging();
                    this._Num8 = value;
                    this.SendPropertyChanged("Num8");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Num9", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string Num9
        {
            get
            {
                return this._Num9;
            }
            set
            {
                if ((this._Num9 != value))
                {
                    this.SendPropertyChanging();
                    this._Num9 = value;
                    this.SendPropertyChanged("Num9");
                }
            }
        }

        /// <summary>
        /// As with every slot, the Storage field is written directly when rows are loaded. Loading
        /// a pool from the database therefore raises no change events and does not mark the object
        /// as modified.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Num10", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string Num10
        {
            get
            {
                return this._Num10;
            }
            set
            {
                if ((this._Num10 != value))
                {
                    this.SendPropertyChanging();
                    this._Num10 = value;
                    this.SendPropertyChanged("Num10");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Num11", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string Num11
        {
            get
            {
                return this._Num11;
            }
            set
            {
                if ((this._Num11 != value))
                {
                    this.SendPropertyChanging();
                    this._Num11 = value;
                    this.SendPropertyChanged("Num11");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Num12", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string Num12
        {
            get
            {
                return this._Num12;
            }
            set
            {
                if ((this._Num12 != value))
                {
                    this.SendPropertyChanging();
                    this._Num12 = value;
                    this.SendPropertyChanged("Num12");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Num13", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string Num13
        {
            get
            {
                return this._Num13;
            }
            set
            {
                if ((this._Num13 != value))
                {
                    this.SendPropertyChanging();
                    this._Num13 = value;
                    this.SendPropertyChanged("Num13");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Num14", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string Num14
        {
            get
            {
                return this._Num14;
            }
            set
            {
                if ((this._Num14 != value))
                {
                    this.SendPropertyChanging();
                    this._Num14 = value;
                    this.SendPropertyChanged("Num14");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Num15", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string Num15
        {
            get
            {
                return this._Num15;
            }
            set
            {
                if ((this._Num15 != value))
                {
                    this.SendPropertyChanging();
                    this._Num15 = value;
                    this.SendPropertyChanged("Num15");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Num16", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string Num16
        {
            get
            {
                return this._Num16;
            }
            set
            {
                if ((this._Num16 != value))
                {
                    this.SendPropertyChanging();
                    this._Num16 = value;
                    this.SendPropertyChanged("Num16");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Num17", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string Num17
        {
            get
            {
                return this._Num17;
            }
            set
            {
                if ((this._Num17 != value))
                {
                    this.SendPropertyChanging();
                    this._Num17 = value;
                    this.SendPropertyChanged("Num17");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Num18", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string Num18
        {
            get
            {
                return this._Num18;
            }
            set
            {
                if ((this._Num18 != value))
                {
                    this.SendPropertyChanging();
                    this._Num18 = value;
                    this.SendPropertyChanged("Num18");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Num19", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string Num19
        {
            get
            {
                return this._Num19;
            }
            set
            {
                if ((this._Num19 != value))
                {
                    this.SendPropertyChanging();
                    this._Num19 = value;
                    this.SendPropertyChanged("Num19");
                }
            }
        }

        /// <summary>
        /// NVarChar(50) leaves room for a value built from a Parameter prefix (at most 10
        /// characters), an int counter (at most 10 digits, as in 2147483647) and the 6-character
        /// ",INUSE" suffix: 10 + 10 + 6 = 26 characters.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Num20", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string Num20
        {
            get
            {
                return this._Num20;
            }
            set
            {
                if ((this._Num20 != value))
                {
                    this.SendPropertyChanging();
                    this._Num20 = value;
                    this.SendPropertyChanged("Num20");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Num21", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string Num21
        {
            get
            {
                return this._Num21;
            }
            set
            {
                if ((this._Num21 != value))
                {
                    this.SendPropertyChanging();
                    this._Num21 = value;
                    this.SendPropertyChanged("Num21");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Num22", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string Num22
        {
            get
            {
                return this._Num22;
            }
            set
            {
                if ((this._Num22 != value))
                {
                    this.SendPropertyChanging();
                    this._Num22 = value;
                    this.SendPropertyChanged("Num22");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Num23", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string Num23
        {
            get
            {
                return this._Num23;
            }
            set
            {
                if ((this._Num23 != value))
                {
                    this.SendPropertyChanging();
                    this._Num23 = value;
                    this.SendPropertyChanged("Num23");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Num24", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string Num24
        {
            get
            {
                return this._Num24;
            }
            set
            {
                if ((this._Num24 != value))
                {
                    this.SendPropertyChanging();
                    this._Num24 = value;
                    this.SendPropertyChanged("Num24");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Num25", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string Num25
        {
            get
            {
                return this._Num25;
            }
            set
            {
                if ((this._Num25 != value))
                {
                    this.SendPropertyChanging();
                    this._Num25 = value;
                    this.SendPropertyChanged("Num25");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Num26", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string Num26
        {
            get
            {
                return this._Num26;
            }
            set
            {
                if ((this._Num26 != value))
                {
                    this.SendPropertyChanging();
                    this._Num26 = value;
                    this.SendPropertyChanged("Num26");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Num27", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string Num27
        {
            get
            {
                return this._Num27;
            }
            set
            {
                if ((this._Num27 != value))
                {
                    this.SendPropertyChanging();
                    this._Num27 = value;
                    this.SendPropertyChanged("Num27");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Num28", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string Num28
        {
            get
            {
                return this._Num28;
            }
            set
            {
                if ((this._Num28 != value))
                {
                    this.SendPropertyChanging();
                    this._Num28 = value;
                    this.SendPropertyChanged("Num28");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Num29", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string Num29
        {
            get
            {
                return this._Num29;
            }
            set
            {
                if ((this._Num29 != value))
                {
                    this.SendPropertyChanging();
                    this._Num29 = value;
                    this.SendPropertyChanged("Num29");
                }
            }
        }

        /// <summary>
        /// Last slot column. Together with NUMBERTYPE it brings the class to 31 mapped columns.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Num30", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string Num30
        {
            get
            {
                return this._Num30;
            }
            set
            {
                if ((this._Num30 != value))
                {
                    this.SendPropertyChanging();
                    this._Num30 = value;
                    this.SendPropertyChanged("Num30");
                }
            }
        }

        /// <summary>
        /// Null until a listener subscribes. Attaching the object to a DataContext adds a handler,
        /// so a NumberPool created with new and never attached raises nothing when its properties
        /// change.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;

        /// <summary>
        /// Separate from PropertyChanging. This event carries the property name and fires after the
        /// new value is stored.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Virtual, so a derived entity can intercept the notification. An override that skips the
        /// base call would stop an attached DataContext from noticing edits to this object.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                // Passes the shared empty-name arguments, so a listener cannot use PropertyName to
                // tell which column is about to change.
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Called after the field is written. It builds new arguments on every call because the
        /// name differs for each property.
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
    /// The branch's settings row: its branch code and the prefix and next number of each kind of
    /// document number.
    /// </summary>
    [Table(Name = "dbo.Parameters")]
    public class Parameter : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Parameter keeps its own static empty-name arguments, used in the same way as in
        /// NumberPool.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// Identity value. It stays 0 in a new object until the row is inserted and the generated
        /// value is read back.
        /// </summary>
        private int _ID;

        /// <summary>
        /// The branch code column has no NOT NULL, so the field can be null after loading and
        /// callers reading it must allow for that. The column holds up to 20 characters.
        /// </summary>
        private string _BranchCode;

        private string _OrderNumberPrefix;

        private int _OrderNumberStart;

        private string _WarehouseTransferPrefix;

        private int _WarehouseTransferStart;

        private string _TransferRequestNumberPrefix;

        private int _TransferRequestNumberStart;

        private string _JobNumberPrefix;

        private int _JobNumberStart;

        /// <summary>
        /// IsDbGenerated keeps this column out of the INSERT, so a value set here before inserting
        /// is not sent. AutoSync.OnInsert reads the server's identity back into _ID after
        /// SubmitChanges. From then on the value is the row's identity and must not be changed.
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
        /// This branch's code in the group of branches.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_BranchCode", DbType = "NVarChar(20)")]
        public string BranchCode
        {
            get
            {
                return this._BranchCode;
            }
            // != treats null and the empty string as different. Setting a null BranchCode to "" is
            // therefore a change, and the empty string is written.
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
        /// All four prefixes are nullable NVarChar(10). The mapping allows a null prefix, but SQL
        /// Server refuses a prefix longer than ten characters when the row is written.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_OrderNumberPrefix", DbType = "NVarChar(10)")]
        public string OrderNumberPrefix
        {
            get
            {
                return this._OrderNumberPrefix;
            }
            set
            {
                if ((this._OrderNumberPrefix != value))
                {
                    this.SendPropertyChanging();
                    this._OrderNumberPrefix = value;
                    this.SendPropertyChanged("OrderNumberPrefix");
                }
            }
        }

        /// <summary>
        /// Each *Start holds the next number of its kind; the pool is refilled from prefix and start.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_OrderNumberStart", DbType = "Int NOT NULL")]
        public int OrderNumberStart
        {
            // In a Parameter created with new, every *Start counter is 0, the int default. As NOT
            // NULL columns they are stored as 0 if never set.
            get
            {
                return this._OrderNumberStart;
            }
            set
            {
                if ((this._OrderNumberStart != value))
                {
                    this.SendPropertyChanging();
                    this._OrderNumberStart = value;
                    this.SendPropertyChanged("OrderNumberStart");
                }
            }
        }

        /// <summary>
        /// WarehouseTransferPrefix and WarehouseTransferStart form the pair for warehouse transfer
        /// numbers and are mapped like the order pair above. The same shape repeats for transfer
        /// requests and job numbers.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_WarehouseTransferPrefix", DbType = "NVarChar(10)")]
        public string WarehouseTransferPrefix
        {
            get
            {
                return this._WarehouseTransferPrefix;
            }
            set
            {
                if ((this._WarehouseTransferPrefix != value))
                {
                    this.SendPropertyChanging();
                    this._WarehouseTransferPrefix = value;
                    this.SendPropertyChanged("WarehouseTransferPrefix");
                }
            }
        }

        /// <summary>
        /// An Int NOT NULL counter holds at most 2,147,483,647, which is ten digits. That limits
        /// how long a number built from a counter and its prefix can be.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_WarehouseTransferStart", DbType = "Int NOT NULL")]
        public int WarehouseTransferStart
        {
            get
            {
                return this._WarehouseTransferStart;
            }
            set
            {
                if ((this._WarehouseTransferStart != value))
                {
                    this.SendPropertyChanging();
                    this._WarehouseTransferStart = value;
                    this.SendPropertyChanged("WarehouseTransferStart");
                }
            }
        }

        /// <summary>
        /// The transfer-request prefix follows the same nullable ten-character rule as the other
        /// prefixes.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_TransferRequestNumberPrefix", DbType = "NVarChar(10)")]
        public string TransferRequestNumberPrefix
        {
            get
            {
                return this._TransferRequestNumberPrefix;
            }
            set
            {
                if ((this._TransferRequestNumberPrefix != value))
                {
                    this.SendPropertyChanging();
                    this._TransferRequestNumberPrefix = value;
                    this.SendPropertyChanged("TransferRequestNumberPrefix");
                }
            }
        }

        /// <summary>
        /// The transfer-request counter follows the same rules as the other counters: a NOT NULL
        /// int that is 0 when never set.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_TransferRequestNumberStart", DbType = "Int NOT NULL")]
        public int TransferRequestNumberStart
        {
            get
            {
                return this._TransferRequestNumberStart;
            }
            set
            {
                if ((this._TransferRequestNumberStart != value))
                {
                    this.SendPropertyChanging();
                    this._TransferRequestNumberStart = value;
                    this.SendPropertyChanged("TransferRequestNumberStart");
                }
            }
        }

        /// <summary>
        /// The job-number prefix follows the same nullable ten-character rule as the other
        /// prefixes.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_JobNumberPrefix", DbType = "NVarChar(10)")]
        public string JobNumberPrefix
        {
            get
            {
                return this._JobNumberPrefix;
            }
            set
            {
                if ((this._JobNumberPrefix != value))
                {
                    this.SendPropertyChanging();
                    this._JobNumberPrefix = value;
                    this.SendPropertyChanged("JobNumberPrefix");
                }
            }
        }

        /// <summary>
        /// JobNumberStart is the last mapped column. With ID, BranchCode and four prefix/counter
        /// pairs, the class maps ten columns.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_JobNumberStart", DbType = "Int NOT NULL")]
        public int JobNumberStart
        {
            get
            {
                return this._JobNumberStart;
            }
            set
            {
                if ((this._JobNumberStart != value))
                {
                    this.SendPropertyChanging();
                    this._JobNumberStart = value;
                    this.SendPropertyChanged("JobNumberStart");
                }
            }
        }

        /// <summary>
        /// Subscribed by an attached DataContext, which uses it to keep a copy of the original
        /// values before the first edit so SubmitChanges can issue an UPDATE.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Works the same way as in NumberPool: raised before every assignment, with an empty
        /// property name.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Raised after each assignment with the changed property's name. It runs only when the
        /// setter's equality check found a real change.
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
