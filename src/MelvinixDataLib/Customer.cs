/*
 * Maps rows of the dbo.Customer table to objects for LINQ to SQL and reports each field change to
 * listeners such as a DataContext's change tracker. Each property setter compares the new value
 * with its backing field. Only when they differ does it raise PropertyChanging, store the value,
 * then raise PropertyChanged with the property's name. CustomerNumber is the primary key; the
 * other columns are nullable and get no checks beyond their column types.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace MelvinixDataLib
{
    /// <summary>
    /// A customer (debtor) of the branch. Another branch of the group is also a customer.
    /// </summary>
    [Table(Name = "dbo.Customer")]
    public class Customer : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One shared instance with an empty property name is reused by every SendPropertyChanging
        /// call. Listeners learn that some property is about to change but not which one;
        /// PropertyChanged, by contrast, names the property.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// The Storage settings on the column attributes point LINQ to SQL at these fields. Rows
        /// read from the database fill them directly, without going through the setters and without
        /// raising change events.
        /// </summary>
        private string _CustomerNumber;

        private string _CustomerName;

        private string _Address1;

        private string _Address2;

        private string _Address3;

        private string _Address4;

        private string _AddressCode;

        /// <summary>
        /// Nullable because the Bit column allows NULL: null means no value stored, which is
        /// distinct from false.
        /// </summary>
        private System.Nullable<bool> _Vatable;

        private string _VatNumber;

        private string _BranchCode;

        /// <summary>
        /// Primary key, declared NOT NULL with CanBeNull false, so a customer must carry a number
        /// before it can be inserted; GetCustBranchCode in Customers.cs filters on this column.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CustomerNumber", DbType = "NVarChar(30) NOT NULL", CanBeNull = false, IsPrimaryKey = true)]
        public string CustomerNumber
        {
            get
            {
                return this._CustomerNumber;
            }
            set
            {
                // String inequality compares text, so assigning an equal string, for example
                // "C001" over "C001", raises no events and leaves the entity unmodified as far as
                // a tracker can tell.
                if ((this._CustomerNumber != value))
                {
                    // PropertyChanging must fire before the field is overwritten, so a tracker
                    // listening to it can still see the old value; raising it after the assignment
                    // would lose the original.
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Vatable", DbType = "Bit")]
        public System.Nullable<bool> Vatable
        {
            get
            {
                return this._Vatable;
            }
            set
            {
                // The lifted != treats null and a value as different, so going from null to false
                // counts as a change and raises both events, while null to null does not.
                if ((this._Vatable != value))
                {
                    this.SendPropertyChanging();
                    this._Vatable = value;
                    this.SendPropertyChanged("Vatable");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_VatNumber", DbType = "NVarChar(30)")]
        public string VatNumber
        {
            get
            {
                return this._VatNumber;
            }
            set
            {
                if ((this._VatNumber != value))
                {
                    this.SendPropertyChanging();
                    this._VatNumber = value;
                    this.SendPropertyChanged("VatNumber");
                }
            }
        }

        /// <summary>
        /// For a customer that is another branch of the group, that branch's code; otherwise empty.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_BranchCode", DbType = "NVarChar(20)")]
        public string BranchCode
        {
            get
            {
                return this._BranchCode;
            }
            set
            {
                // Setting "" over null counts as a change and raises both events, since the two
                // strings differ.
                if ((this._BranchCode != value))
                {
                    this.SendPropertyChanging();
                    this._BranchCode = value;
                    this.SendPropertyChanged("BranchCode");
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanging only when a handler is attached; protected virtual so a derived
        /// class can change how notification is sent.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Unlike SendPropertyChanging, builds fresh event arguments on each call so the property
        /// name reaches listeners.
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
