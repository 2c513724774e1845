/*
 * Concrete item export that adds nothing to ExpHistItemBase; its constructor only passes the
 * settings and lookup data set on.
 */
using Pellavo.Data.Rules;
using Caltevan.Data.Access;
using Caltevan.Data.Rules;

namespace Pellavo.Report.Core
{
  public class ExpHistItem001 : ExpHistItemBase
  {
    #region Constructors

    public ExpHistItem001(DbSettings dbSettings, ILookupDataSet lookupDataSet)
      : base(dbSettings, lookupDataSet)
    {
    }
    #endregion
    
  }
}
