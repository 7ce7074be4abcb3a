/*
 * Maps one row of dbo.CashUpSR to a LINQ to SQL entity that reports its own edits. Every property
 * setter follows one pattern: compare the new value with the stored field, and only on a
 * difference raise PropertyChanging, write the field, then raise PropertyChanged with the property
 * name. A DataContext listens to PropertyChanging to learn which objects it must compare and save,
 * and bound controls listen to PropertyChanged to refresh. The class only stores the figures and
 * derives no total or variance from the other amounts.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace MelvinixDataLib
{
    /// <summary>
    /// A branch's cash-up for one day (CUDate): the day's takings per kind, counted twice (A
    /// and B) with their variance.
    /// </summary>
    [Table(Name = "dbo.CashUpSR")]
    public class CashUpSR : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One instance with an empty property name is shared by all objects of this type, so
        /// raising PropertyChanging allocates nothing. Listeners learn that the object is changing
        /// but not which member.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// LINQ to SQL reads and writes these backing fields directly when it loads or saves a row,
        /// because each column's Storage names one. Loading a row therefore bypasses the setters
        /// and raises no events.
        /// </summary>
        private int _ID;

        private int _BranchId;

        private System.DateTime _CUDate;

        private bool _Completed;

        private string _ErrorNotes;

        private string _Notes;

        /// <summary>
        /// The money columns are Float NOT NULL and map to double, and on a new object each one
        /// starts at 0 until it is set.
        /// </summary>
        private double _Expenses;

        private double _AccPayments;

        private double _BankEFT;

        private double _Card;

        private double _Cash;

        private double _FinPayments;

        private double _LoyaltyPaymentsA;

        private double _LoyaltyPaymentsB;

        private double _RefundAndCredit;

        private double _Sales;

        private double _TotalA;

        private double _TotalB;

        private double _Variance;

        private double _VouchersA;

        private double _VouchersB;

        /// <summary>
        /// The database assigns the identity on insert. AutoSync.OnInsert makes LINQ to SQL read
        /// the new value back into _ID after SubmitChanges, so a new object's ID is 0 until then.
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
                // The guard keeps a write of the same value from raising events or marking the
                // object as changed. Every setter below has the same guard.
                if ((this._ID != value))
                {
                    // PropertyChanging comes before the field is written so that a listening
                    // DataContext can note the object while it still holds its old values.
                    this.SendPropertyChanging();
                    this._ID = value;
                    this.SendPropertyChanged("ID");
                }
            }
        }

        /// <summary>
        /// Only the number is mapped, and this class declares no association to a branch object.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_BranchId", DbType = "Int NOT NULL")]
        public int BranchId
        {
            get
            {
                return this._BranchId;
            }
            set
            {
                if ((this._BranchId != value))
                {
                    this.SendPropertyChanging();
                    this._BranchId = value;
                    this.SendPropertyChanged("BranchId");
                }
            }
        }

        /// <summary>
        /// SQL datetime keeps time only to about 1/300 of a second, so a value with finer ticks can
        /// come back slightly different after a save and reload.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CUDate", DbType = "DateTime NOT NULL")]
        public System.DateTime CUDate
        {
            get
            {
                return this._CUDate;
            }
            set
            {
                // DateTime is compared in full, time of day included, so two values on the same
                // day at different times count as a change.
                if ((this._CUDate != value))
                {
                    this.SendPropertyChanging();
                    this._CUDate = value;
                    this.SendPropertyChanged("CUDate");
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
                // Bit NOT NULL means the flag is stored as true or false, and a new object starts
                // as false.
                if ((this._Completed != value))
                {
                    this.SendPropertyChanging();
                    this._Completed = value;
                    this.SendPropertyChanged("Completed");
                }
            }
        }

        /// <summary>
        /// NVarChar(MAX) without NOT NULL, so null is a valid stored value and a new object starts
        /// with null here.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ErrorNotes", DbType = "NVarChar(MAX)")]
        public string ErrorNotes
        {
            get
            {
                return this._ErrorNotes;
            }
            set
            {
                // String != compares contents, so assigning an equal but separate string raises no
                // events. Null against empty text does count as a change.
                if ((this._ErrorNotes != value))
                {
                    this.SendPropertyChanging();
                    this._ErrorNotes = value;
                    this.SendPropertyChanged("ErrorNotes");
                }
            }
        }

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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Expenses", DbType = "Float NOT NULL")]
        public double Expenses
        {
            get
            {
                return this._Expenses;
            }
            set
            {
                // Doubles are compared exactly. 0.1 + 0.2 differs from 0.3, so a recomputed amount
                // that prints the same can still raise events, and NaN never equals itself, so
                // writing NaN always raises them.
                if ((this._Expenses != value))
                {
                    this.SendPropertyChanging();
                    this._Expenses = value;
                    this.SendPropertyChanged("Expenses");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_AccPayments", DbType = "Float NOT NULL")]
        public double AccPayments
        {
            get
            {
                return this._AccPayments;
            }
            set
            {
                if ((this._AccPayments != value))
                {
                    this.SendPropertyChanging();
                    this._AccPayments = value;
                    this.SendPropertyChanged("AccPayments");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_BankEFT", DbType = "Float NOT NULL")]
        public double BankEFT
        {
            get
            {
                return this._BankEFT;
            }
            set
            {
                if ((this._BankEFT != value))
                {
                    this.SendPropertyChanging();
                    this._BankEFT = value;
                    this.SendPropertyChanged("BankEFT");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Card", DbType = "Float NOT NULL")]
        public double Card
        {
            get
            {
                return this._Card;
            }
            set
            {
                if ((this._Card != value))
                {
                    this.SendPropertyChanging();
                    this._Card = value;
                    this.SendPropertyChanged("Card");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Cash", DbType = "Float NOT NULL")]
        public double Cash
        {
            get
            {
                return this._Cash;
            }
            set
            {
                if ((this._Cash != value))
                {
                    this.SendPropertyChanging();
                    this._Cash = value;
                    this.SendPropertyChanged("Cash");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_FinPayments", DbType = "Float NOT NULL")]
        public double FinPayments
        {
            get
            {
                return this._FinPayments;
            }
            set
            {
                if ((this._FinPayments != value))
                {
                    this.SendPropertyChanging();
                    this._FinPayments = value;
                    this.SendPropertyChanged("FinPayments");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LoyaltyPaymentsA", DbType = "Float NOT NULL")]
        public double LoyaltyPaymentsA
        {
            get
            {
                return this._LoyaltyPaymentsA;
            }
            set
            {
                if ((this._LoyaltyPaymentsA != value))
                {
                    this.SendPropertyChanging();
                    this._LoyaltyPaymentsA = value;
                    this.SendPropertyChanged("LoyaltyPaymentsA");
                }
            }
        }

        /// <summary>
        /// The B figures are separate columns, and nothing here compares them with their A
        /// counterparts.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LoyaltyPaymentsB", DbType = "Float NOT NULL")]
        public double LoyaltyPaymentsB
        {
            get
            {
                return this._LoyaltyPaymentsB;
            }
            set
            {
                if ((this._LoyaltyPaymentsB != value))
                {
                    this.SendPropertyChanging();
                    this._LoyaltyPaymentsB = value;
                    this.SendPropertyChanged("LoyaltyPaymentsB");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_RefundAndCredit", DbType = "Float NOT NULL")]
        public double RefundAndCredit
        {
            get
            {
                return this._RefundAndCredit;
            }
            set
            {
                if ((this._RefundAndCredit != value))
                {
                    this.SendPropertyChanging();
                    this._RefundAndCredit = value;
                    this.SendPropertyChanged("RefundAndCredit");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Sales", DbType = "Float NOT NULL")]
        public double Sales
        {
            get
            {
                return this._Sales;
            }
            set
            {
                if ((this._Sales != value))
                {
                    this.SendPropertyChanging();
                    this._Sales = value;
                    this.SendPropertyChanged("Sales");
                }
            }
        }

        /// <summary>
        /// Stored as given: setting Cash, Card or any other amount does not recompute TotalA or
        /// TotalB.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_TotalA", DbType = "Float NOT NULL")]
        public double TotalA
        {
            get
            {
                return this._TotalA;
            }
            set
            {
                if ((this._TotalA != value))
                {
                    this.SendPropertyChanging();
                    this._TotalA = value;
                    this.SendPropertyChanged("TotalA");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_TotalB", DbType = "Float NOT NULL")]
        public double TotalB
        {
            get
            {
                return this._TotalB;
            }
            set
            {
                if ((this._TotalB != value))
                {
                    this.SendPropertyChanging();
                    this._TotalB = value;
                    this.SendPropertyChanged("TotalB");
                }
            }
        }

        /// <summary>
        /// Variance is its own column, so changing TotalA or TotalB leaves it as it was until it is
        /// set.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Variance", DbType = "Float NOT NULL")]
        public double Variance
        {
            get
            {
                return this._Variance;
            }
            set
            {
                if ((this._Variance != value))
                {
                    this.SendPropertyChanging();
                    this._Variance = value;
                    this.SendPropertyChanged("Variance");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_VouchersA", DbType = "Float NOT NULL")]
        public double VouchersA
        {
            get
            {
                return this._VouchersA;
            }
            set
            {
                if ((this._VouchersA != value))
                {
                    this.SendPropertyChanging();
                    this._VouchersA = value;
                    this.SendPropertyChanged("VouchersA");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_VouchersB", DbType = "Float NOT NULL")]
        public double VouchersB
        {
            get
            {
                return this._VouchersB;
            }
            set
            {
                if ((this._VouchersB != value))
                {
                    this.SendPropertyChanging();
                    this._VouchersB = value;
                    this.SendPropertyChanged("VouchersB");
                }
            }
        }

        /// <summary>
        /// Raised before a mapped value changes. A DataContext attaches here when it starts
        /// tracking the object.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;

        /// <summary>
        /// Raised after a value changes and carries the property's name, which is what data binding
        /// listens for.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Being virtual lets a subclass add work around the notification. The null check skips the
        /// call when nothing is listening.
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
                // Unlike PropertyChanging, this makes a new argument object on each call because
                // it carries the property name.
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
