using System.Data;
using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using QueryBuilder.Common;

namespace Pellavo.Data.Rules
{
    /// <summary>
    /// Base class for system tasks.
    /// </summary>
    public class SystemTaskBase
    {
        #region Fields

        /// <summary>
        /// Common state for all system tasks; setters are protected, so only the constructor and
        /// derived classes can replace it.
        /// </summary>
        private DbSettings _dbSettings;
        private ILookupDataSet _lookupDataSet;

        #endregion

        #region Construction

        protected SystemTaskBase(DbSettings dbSettings, ILookupDataSet lookupDataSet)
        {
            this.DbSettings = dbSettings;
            this.LookupDataSet = lookupDataSet;
        }

        #endregion

        #region Properties
        /// <summary>
        /// Get/(set) database settings.
        /// </summary>
        public DbSettings DbSettings
        {
            get
            {
                return this._dbSettings;
            }
            protected set
            {
                this._dbSettings = value;
            }
        }

        /// <summary>
        /// Get/(set) lookup dataset.
        /// </summary>
        public ILookupDataSet LookupDataSet
        {
            get
            {
                return this._lookupDataSet;
            }
            protected set
            {
                this._lookupDataSet = value;
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Build sql where statement.
        /// </summary>
        /// <param name="dbSettings">Database settings.</param>
        /// <param name="conditions">Selection conditions.</param>
        /// <param name="template">Empty select statement.</param>
        /// <returns>IDbCommand with find conditions set.</returns>
        public IDbCommand BuildSQLWhere(DbSettings dbSettings, QbConditions conditions, string template)
        {
            // The command is created for the configured connection type and is returned to the
            // caller, which owns it.
            IDbCommand cmd = SqlBuilder.DbCommand(dbSettings.ConnType);
            // A null template falls back to the built-in default. The conditions are turned into
            // WHERE text inside cmd, and an empty list yields no condition text.
            QbBuilder.BuildSQL(dbSettings.ConnType, cmd, conditions, (template ?? StringTable.be(-1339609993)));
            return cmd;
        }
        #endregion
    }
}
