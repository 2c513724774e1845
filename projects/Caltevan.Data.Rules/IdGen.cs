using System.Data;
using Caltevan.Data.Access;

namespace Caltevan.Data.Rules
{
    /// <summary>
    /// This abstract class defines an interface to handle ID generation in a global database table, where ID name (number)
    /// is a non-identity column and may be supplemented with a sub-ID. For example, customer ID and order ID are the
    /// two basic elements of generation of running number for orders.
    /// This finer division is used only if <see cref="IdKeySub2"/> is defined for implementing application.
    /// Apart from this interface, implementation may depend on Caltevan.DataAccess.IdGenAccess.ReserveID and
    /// Caltevan.DataAccess.IdGenAccess.ReserveSubID.
    /// </summary>
    /// <remarks>
    /// Multiple run-time instances of application may use this class, as the database operations are atomic.
    /// However, within one instance the class should ideally be coded as a singleton.
    /// </remarks>
    /// <example>
    /// The following is an example of how to inherit and use the <see cref="IdGen"/> class for the Order generator.
    /// Users are translated to UserCharge and Charge in the application, as multiple types of billing may occur for
    /// a single user.
    /// <code>
    /// // Wrapper/example class, should be made singleton
    /// public class OrderIdGen : Caltevan.Data.Rules.IdGen
    /// {
    ///     // Generate based on order ID
    ///     // Overridden, since we have base class supporting this function
    ///     public override string IdKey
    ///         { get { return "OrderId"; } }
    ///     // Always generate from 1, so override default 
    ///     public override Caltevan.Data.Access.IdGenField[] IdKeysSeed
    ///         { get { return new Caltevan.Data.Access.IdGenField[] { Orders.OrderIdColumn( _dbSettings ).IdGenField( 1 ) }; } }
    ///
    ///     // Initialise a newly created table to hold an order ID
    ///     public static void InitializeOrder( ApplicationDBSchema.ChargeDataTable table, DataRow row )
    ///     {
    ///         // Next two instanstiate new singleton object (at time of call), as well as calling NextId method
    ///         row[ table.OrderIdColumn() ] =
    ///             new OrderIdGen().NextId( _dbSettings, table.TableName, table.OrderIdColumn().IdGenField( 1 ) );
    ///     }
    /// }
    /// </code>
    /// </example>
    public abstract class IdGen
    {
        //
        // Private data
        //

        [System.Diagnostics.DebuggerBrowsable( System.Diagnostics.DebuggerBrowsableState.Never )]
        private string _tableName; // Current selected table name

        /// <summary>
        /// Set to at least 1 by the Increment property, but the constructor stores the given value
        /// without that check.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable( System.Diagnostics.DebuggerBrowsableState.Never )]
        private int _increment; // Size of interval of ID reservation (how many IDs to pre-book in memory)

        /// <summary>
        /// The next ID to hand out from the block reserved in the database. It equals _idMax when
        /// the block is used up or was never reserved.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable( System.Diagnostics.DebuggerBrowsableState.Never )]
        private long _idNext; // Ready IDs within this instance, memory based

        /// <summary>
        /// Exclusive upper end of the reserved block: IDs from _idNext up to _idMax - 1 are free
        /// for this instance.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable( System.Diagnostics.DebuggerBrowsableState.Never )]
        private long _idMax; // This value of said ID (upper boundary) is not available


        //
        // Constructors and initializers
        //

        /// <summary>
        /// Prevent compiler from generating default constructor 
        /// </summary>
        protected IdGen()
        {
            // Starts with no table and a block size of 1, so every call reaches the database.
            Init(string.Empty, 1);
        }

        /// <summary>
        /// Constructor with size of ID reservation interval.
        /// </summary>
        /// <param name="Increment">Number of IDs to reserve for memory based generation</param>
        protected IdGen(int Increment)
        {
            // The increment is stored as given; a value below 1 is only clamped when set through
            // the Increment property.
            Init(string.Empty, Increment);
        }

        /// <summary>
        /// Resetting both counters to 0 makes _idNext equal _idMax, which forces a fresh
        /// reservation on the next GetNextId call.
        /// </summary>
        private void Init(string tableName, int increment)
        {
            _tableName = tableName;
            _increment = increment;
            _idNext = 0;
            _idMax = 0;
        }


        //
        // Public methods
        //

        /// <summary>
        /// Gets the ID of next record in the data table, with number mask defined in this and sub-classes (override).
        /// </summary>
        /// <param name="dbSettings">Database settings where table is located</param>
        /// <param name="TabName">Table name</param>
        /// <returns>Next ID</returns>
        public long NextId(DbSettings dbSettings, string TabName)
        {
            // Switching to a different table throws away the rest of the reserved block for the
            // old table; those IDs are lost.
            TableName = TabName;
            return GetNextId(dbSettings);
        }

        /// <summary>
        /// Gets the ID of next record in the data table, with number mask defined in this and sub-classes (overload).
        /// </summary>
        /// <param name="dbSettings">Database settings where table is located</param>
        /// <param name="Table">Table with definition</param>
        /// <returns>Next ID</returns>
        public long NextId(DbSettings dbSettings, DataTable Table)
        {
            TableName = Table.TableName;
            return GetNextId(dbSettings);
        }

        /// <summary>
        /// Gets the ID of next record in the data table, from records including sub-IDs. Does not use memory based generation!
        /// Is used only if <see cref="IdKeySub2"/> is defined! Overload of NextSubId, with own field definitions.
        /// </summary>
        /// <param name="dbSettings">Database settings where table is located</param>
        /// <param name="tableName">Table name</param>
        /// <param name="field">Next iD Gen Field</param>
        /// <param name="keys">Sub-ID ID Gen Fields</param>
        /// <param name="seed">Seed values for sub-ID fields</param>
        /// <returns>Next ID</returns>
        public long NextSubId(DbSettings dbSettings, string tableName, IdGenField field, 
            IdGenField [] keys, IdGenField seed)
        {
            // Changing the table name resets the memory block, even though sub-IDs do not use that
            // block.
            TableName = tableName;
            return GetNextSubId(dbSettings, field, keys, seed);
        }

        /// <summary>
        /// Gets the ID of next record in the data table, from records including sub-IDs. Does not use memory based generation!
        /// Is used only if <see cref="IdKeySub2"/> is defined! Overload of NextSubId, with own field definitions.
        /// </summary>
        /// <param name="dbSettings">Database settings where table is located</param>
        /// <param name="table">Table definition, for table name to use</param>
        /// <param name="field">Next iD Gen Field</param>
        /// <param name="keys">Sub-ID ID Gen Fields</param>
        /// <param name="seed">Seed values for sub-ID fields</param>
        /// <returns>Next ID</returns>
        public long NextSubId( DbSettings dbSettings, DataTable table, IdGenField field,
            IdGenField[] keys, IdGenField seed )
        {
            TableName = table.TableName;
            return GetNextSubId( dbSettings, field, keys, seed );
        }

        /// <summary>
        /// This method syncs the ID system with the maximum in syncTable.syncIdName,
        /// using IdGenAccess.SyncID with the configured <see cref="IdTable"/>, <see cref="IdKey"/> and <see cref="IdValue"/>.
        /// </summary>
        /// <param name="dbSettings">
        /// The database where the specified table and the tables defined in the class are to be found.
        /// </param>
        /// <param name="syncTableName">Name of source table, from which to pick largest id for syncIdName</param>
        /// <param name="syncIdName">Field (column) name in source table</param>
        public void SyncId(DbSettings dbSettings, string syncTableName, string syncIdName)
        {
            using (IdGenAccess idAcc = new IdGenAccess(dbSettings))
            {
                // Brings the stored counter in line with the largest value found in the source
                // column.
                idAcc.SyncID(syncTableName, syncIdName, IdTable, IdKey, IdValue);
            }
        }


        //
        // Public properties
        //

        /// <summary>ID system, configured table</summary>
        public abstract string IdTable { get; }
        /// <summary>ID system, configured first level key name</summary>
        public abstract string IdKey { get; }
        /// <summary>ID system, configured value (gap)</summary>
        public abstract string IdValue { get; }
        /// <summary>Sub-ID system, configured table (multiple row lookup)</summary>
        public abstract string IdTableSub { get; }
        /// <summary>Sub-ID system, first config key name (multiple row lookup, search point)</summary>
        public abstract string IdKeySub1 { get; }
        /// <summary>Sub-ID system, second config key name (multiple row lookup, search point)</summary>
        public abstract string IdKeySub2 { get; }
        /// <summary>Sub-ID system, first level configured sub-ID value (gap)</summary>
        public abstract string IdValueSub { get; }

        /// <summary>Select table (table selector with memory based lookup)</summary>
        public string TableName
        {
            get
            {
                return _tableName;
            }
            set
            {
                // Only a real change resets the block, so repeated calls for the same table keep
                // using the reserved IDs.
                if (_tableName != value)
                {
                    Init(value, _increment);
                }
            }
        }

        /// <summary>Size of interval of ID reservation (memory based lookup)</summary>
        public int Increment
        {
            get { return _increment; }
            set
            {
                if (value < 1)
                {
                    value = 1;
                }
                // Changing the increment does not touch the current block; the new size takes
                // effect at the next reservation.
                _increment = value;
            }
        }


        //
        // Private methods
        //

        // ID in top level table
        private long GetNextId(DbSettings dbSettings)
        {
            // A new block is reserved only when the current one is used up. Exactly equal values
            // are required, so _idNext must never pass _idMax.
            if (_idNext == _idMax)
            { // Know table so we can work with memory mapped gaps
                using (IdGenAccess idAcc = new IdGenAccess(dbSettings))
                {
                    // ReserveID returns the first ID of a block of _increment IDs reserved
                    // atomically in the shared table, so other instances never get the same
                    // numbers.
                    _idNext = idAcc.ReserveID(_tableName, _increment, IdTable, IdKey, IdValue);
                }
                // For example, a start of 100 with increment 10 serves 100..109 from memory; the
                // next reservation happens when _idNext reaches 110.
                _idMax = _idNext + _increment;
            }
            _idNext++;
            // _idNext is moved on first, and the value before the increment is returned.
            return _idNext - 1;
        }

        // Three-key IDs
        private long GetNextSubId(DbSettings dbSettings, IdGenField field, IdGenField[] keys,
            IdGenField seed)
        {
            using (IdGenAccess idAcc = new IdGenAccess(dbSettings))
            {
                // Every call goes to the database; no block of sub-IDs is kept in memory.
                return idAcc.ReserveSubID(_tableName, keys, seed, field,
                    _increment, IdTableSub, IdKeySub1, IdKeySub2, IdValueSub);
            }
        }
    }
}
