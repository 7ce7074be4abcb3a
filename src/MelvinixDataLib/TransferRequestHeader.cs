/*
 * Maps the transfer request header and line tables for LINQ to SQL, with each entity holding only
 * its identity key ID. Both classes follow the same pattern. The ID setter acts only when the
 * value actually changes. It raises PropertyChanging before storing the new value and
 * PropertyChanged after, which lets a DataContext that tracks the object notice the edit. The
 * database assigns ID on insert, and the value is then read back into the object.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace MelvinixDataLib
{
    /// <summary>
    /// A request for stock from another branch. Only its key is mapped.
    /// </summary>
    [Table(Name = "dbo.TransferRequestHeader")]
    public class TransferRequestHeader : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One shared instance with an empty property name serves every PropertyChanging raise,
        /// since SendPropertyChanging takes no property name.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private int _ID;

        /// <summary>
        /// Storage names the backing field, so LINQ to SQL writes the generated key into _ID
        /// directly after an insert, without going through the setter or raising events.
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
                // Assigning the current value raises no events, so the entity is not flagged as
                // changed.
                if ((this._ID != value))
                {
                    // Raised before the assignment so that listeners still see the old value.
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
    /// One line of a transfer request. Only its key is mapped.
    /// </summary>
    [Table(Name = "dbo.TransferRequestLine")]
    public class TransferRequestLine : INotifyPropertyChanging, INotifyPropertyChanged
    {
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private int _ID;

        /// <summary>
        /// Mapped as in TransferRequestHeader: an identity key that the database fills in on insert
        /// and that is then synced back into _ID.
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
