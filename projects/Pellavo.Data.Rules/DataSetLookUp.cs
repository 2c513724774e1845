using System;
using System.Data;
using System.Collections;
using System.Text.RegularExpressions;

using Caltevan.Data.Rules;

namespace Pellavo.Data.Rules
{
  /// <summary>
  /// DataSet lookup class.
  /// </summary>
  public class DataSetLookUp : ILookupDataSet
  {
    private Hashtable _dataSets = new Hashtable();

    ///<summary>
    ///DataSet lookup constructor
    ///</summary>
    ///<param name="dataSets">Array of reference DataSet's</param>
    public DataSetLookUp(DataSet[] dataSets)
    {
      foreach (DataSet dataSet in dataSets)
      {
        _dataSets.Add(dataSet.DataSetName, dataSet);
      }
    }

    /// <summary>
    /// Get the reference table based on the name.
    /// </summary>
    /// <param name="dataSetName">The DataSet name to lookup.</param>
    /// <returns>The DataSet.</returns>
    public DataSet GetDataSet(string dataSetName)
    {
      if (_dataSets.ContainsKey(dataSetName))
      {
        return (DataSet)_dataSets[dataSetName]; 
      }
      // Callers also name a set by its stem, as "UserCred", "UserCredDS", "dsUserCred" or
      // "userCredDataSet" for the UserCredDataSet.
      string stem = Stem(dataSetName);
      foreach (DataSet dataSet in _dataSets.Values)
      {
        if (stem.Length > 0 && Stem(dataSet.DataSetName) == stem)
          return dataSet;
      }
      throw new NotImplementedException(dataSetName+" - DataSet requested has not been supplied in DataSetReference constructor");
    }

    private static string Stem(string name)
    {
      return Regex.Replace(name, "^ds|(DataSet|DS|Data)$", string.Empty, RegexOptions.IgnoreCase).ToLowerInvariant();
    }
  }
}
