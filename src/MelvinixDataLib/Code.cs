/*
 * Maps dbo.Code and two link tables to LINQ to SQL entities that report their edits. A Code row is
 * identified by CodeType and Code together, so the same code text can exist under several kinds.
 * The inventory filter reads Code1 from the active rows of one CodeType, sorted by Code1. All
 * three classes share one setter pattern: compare, raise PropertyChanging, write the field, raise
 * PropertyChanged. The link classes map only an identity column, so queries on them see no other
 * data.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace MelvinixDataLib
{
    /// <summary>
    /// A code of one kind (CodeType: InventoryGroup, InventoryType, InventoryCategory, InventoryDivision
    /// ...), unique per kind.
    /// </summary>
    [Table(Name = "dbo.Code")]
    public class Code : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Shared by every Code instance, this empty property name tells a listener only that the
        /// object is about to change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private string _CodeType;

        private string _Code1;

        private bool _Active;

        private string _CodeText;

        private string _CodeNo1;

        private string _CodeNo2;

        private string _CodeNo3;

        private string _ModDate;

        private int _CoreListTarget;

        private string _LinkGroup;

        private string _WebLinkID;

        /// <summary>
        /// CodeType and Code1 together form the key, so a DataContext caches one Code object per
        /// pair. A second query for the same pair returns that same object, not a fresh copy.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CodeType", DbType = "NVarChar(50) NOT NULL", CanBeNull = false, IsPrimaryKey = true)]
        public string CodeType
        {
            get
            {
                return this._CodeType;
            }
            // LINQ to SQL rejects a change to a key member of an object a DataContext already
            // tracks. A changed kind or code therefore has to be saved as a new row, not by
            // editing a tracked one.
            set
            {
                if ((this._CodeType != value))
                {
                    this.SendPropertyChanging();
                    this._CodeType = value;
                    this.SendPropertyChanged("CodeType");
                }
            }
        }

        /// <summary>
        /// Column Code; a member cannot share its class's name.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Name = "Code", Storage = "_Code1", DbType = "NVarChar(50) NOT NULL", CanBeNull = false, IsPrimaryKey = true)]
        public string Code1
        {
            get
            {
                return this._Code1;
            }
            // The column is NOT NULL and CanBeNull is false, so a null left here fails when the
            // row is saved. The != test is ordinal, so "abc" against "ABC" counts as a change.
            set
            {
                if ((this._Code1 != value))
                {
                    this.SendPropertyChanging();
                    this._Code1 = value;
                    this.SendPropertyChanged("Code1");
                }
            }
        }

        /// <summary>
        /// Only rows with Active true appear in the inventory filter. An inactive code stays in the
        /// table and keeps its key.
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
        /// CodeText and the three CodeNo columns are nullable text and start as null on a new
        /// object.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CodeText", DbType = "NVarChar(100)")]
        public string CodeText
        {
            get
            {
                return this._CodeText;
            }
            set
            {
                if ((this._CodeText != value))
                {
                    this.SendPropertyChanging();
                    this._CodeText = value;
                    this.SendPropertyChanged("CodeText");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CodeNo1", DbType = "NVarChar(50)")]
        public string CodeNo1
        {
            get
            {
                return this._CodeNo1;
            }
            set
            {
                if ((this._CodeNo1 != value))
                {
                    this.SendPropertyChanging();
                    this._CodeNo1 = value;
                    this.SendPropertyChanged("CodeNo1");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CodeNo2", DbType = "NVarChar(50)")]
        public string CodeNo2
        {
            get
            {
                return this._CodeNo2;
            }
            set
            {
                if ((this._CodeNo2 != value))
                {
                    this.SendPropertyChanging();
                    this._CodeNo2 = value;
                    this.SendPropertyChanged("CodeNo2");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CodeNo3", DbType = "NVarChar(50)")]
        public string CodeNo3
        {
            get
            {
                return this._CodeNo3;
            }
            set
            {
                if ((this._CodeNo3 != value))
                {
                    this.SendPropertyChanging();
                    this._CodeNo3 = value;
                    this.SendPropertyChanged("CodeNo3");
                }
            }
        }

        /// <summary>
        /// The date of the last change as text in the short date format of the machine that wrote it.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ModDate", DbType = "NVarChar(30)")]
        public string ModDate
        {
            get
            {
                return this._ModDate;
            }
            set
            {
                // Because the date is text, != compares characters. The same day written in two
                // formats counts as a change, and the strings do not sort by date.
                if ((this._ModDate != value))
                {
                    this.SendPropertyChanging();
                    this._ModDate = value;
                    this.SendPropertyChanged("ModDate");
                }
            }
        }

        /// <summary>
        /// Int NOT NULL, so a new object stores 0 unless this is set.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CoreListTarget", DbType = "Int NOT NULL")]
        public int CoreListTarget
        {
            get
            {
                return this._CoreListTarget;
            }
            set
            {
                if ((this._CoreListTarget != value))
                {
                    this.SendPropertyChanging();
                    this._CoreListTarget = value;
                    this.SendPropertyChanged("CoreListTarget");
                }
            }
        }

        /// <summary>
        /// Nullable free text of up to 50 characters, and nothing in this class ties it to another
        /// row.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LinkGroup", DbType = "NVarChar(50)")]
        public string LinkGroup
        {
            get
            {
                return this._LinkGroup;
            }
            set
            {
                if ((this._LinkGroup != value))
                {
                    this.SendPropertyChanging();
                    this._LinkGroup = value;
                    this.SendPropertyChanged("LinkGroup");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_WebLinkID", DbType = "NVarChar(50)")]
        public string WebLinkID
        {
            get
            {
                return this._WebLinkID;
            }
            set
            {
                if ((this._WebLinkID != value))
                {
                    this.SendPropertyChanging();
                    this._WebLinkID = value;
                    this.SendPropertyChanged("WebLinkID");
                }
            }
        }

        /// <summary>
        /// A DataContext hooks this when it starts tracking a Code, so edits made through the
        /// setters are found by SubmitChanges.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Uses the shared empty argument, so a change allocates nothing. The null check skips the
        /// call when nothing is listening.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Each call allocates a new argument because it carries the changed property's name.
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
    /// Links between group and type codes. Nothing reads its columns, so only its key is mapped.
    /// </summary>
    [Table(Name = "dbo.CodeLinksGT")]
    public class CodeLinksGT : INotifyPropertyChanging, INotifyPropertyChanged
    {
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private int _ID;

        /// <summary>
        /// The database fills this identity on insert and AutoSync.OnInsert copies it back, so a
        /// new link reads 0 until SubmitChanges.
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
                // The same guard as in Code: assigning the current value raises nothing.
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
    /// Links between type and brand codes. Only its key is mapped.
    /// </summary>
    [Table(Name = "dbo.CodeLinksTB")]
    public class CodeLinksTB : INotifyPropertyChanging, INotifyPropertyChanged
    {
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private int _ID;

        /// <summary>
        /// As in CodeLinksGT, the key is the only mapped member, so a query over this table yields
        /// objects whose only readable value is the ID.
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

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Mirrors Code's notification helpers. Each link class keeps its own copy and its own
        /// static empty argument.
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
}
