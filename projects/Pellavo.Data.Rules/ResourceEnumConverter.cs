/*
 * Converts enum values to and from display text looked up in a ResourceManager, per culture.
 * ConvertTo turns a value into its resource string, joining single-bit flag names when the enum
 * has FlagsAttribute. ConvertFrom reverses this through a per-culture cache that maps display
 * names back to values, and falls back to the base EnumConverter when a name is not found. The
 * static helpers go through TypeDescriptor, so they use whatever converter is registered for the
 * enum type.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Globalization;
using System.Resources;
using System.Collections.Generic;

namespace Pellavo.Data.Rules
{
  public class ResourceEnumConverter : EnumConverter
  {
    private sealed class LookupTable : Dictionary<string, object> { }

    /// <summary>
    /// Caches one name-to-value table per culture so each is built only once.
    /// </summary>
    private Dictionary<CultureInfo, LookupTable> _lookupTables
      = new Dictionary<CultureInfo, LookupTable>();

    private ResourceManager _resource;
    private bool _isFlagged;
    private Array _values;

    public ResourceEnumConverter(Type type, ResourceManager resourceManager)
      : base(type)
    {
      _resource = resourceManager;

      // Flag enums need the full value list so combined values can be split into single-bit
      // members.
      Object[] attributes = type.GetCustomAttributes(typeof(FlagsAttribute), true);
      _isFlagged = ( attributes.Length > 0 );
      if ( _isFlagged )
        _values = Enum.GetValues( type );
    }


    /// <summary>
    /// A null culture means CurrentUICulture. The first call for a culture maps each standard
    /// value's display name to that value. Two values with the same display name make Add throw.
    /// </summary>
    private LookupTable GetLookupTable( CultureInfo culture )
    {
      LookupTable lookupTable = null;

      if (culture == null)
        culture = CultureInfo.CurrentUICulture;

      if ( !_lookupTables.TryGetValue( culture, out lookupTable ) )
      {
        lookupTable = new LookupTable();
        foreach ( object value in this.GetStandardValues() )
        {
          string name = GetName(culture, value);
          if ( name != null )
            lookupTable.Add( name, value );
        }
        _lookupTables.Add( culture, lookupTable );
      }

      return lookupTable;
    }

    private string GetName( CultureInfo culture, object value )
    {
      Type type = value.GetType();
      // The key is the enum type name, a dot, then the member name, e.g. Color.Red. A missing
      // resource falls back to the member name.
      string resourceKey = string.Format( "{0}.{1}", type.Name, value.ToString() );
      string s = _resource.GetString( resourceKey, culture );
      if ( s == null )
        s = value.ToString();

      return s;
    }

    /// <summary>
    /// value &amp; (value - 1) clears the lowest set bit, e.g. 4 &amp; 3 = 0 gives true while 6
    /// &amp; 5 = 4 gives false.
    /// </summary>
    private static bool IsPowerOfTwo(ulong value)
    {
      switch (value)
      {
        case 0:
          return false;

        case 1:
          return true;

        default:
          return (value & ( value - 1 ) ) == 0;
      }
    }

    /// <summary>
    /// Defined values get their own name. Otherwise each single-bit member contained in the value
    /// is named and joined with ", ". For example, 5 with members 1, 2 and 4 gives the names of 1
    /// and 4. The result is null when no member bit matches.
    /// </summary>
    private string GetOrCombinedName(CultureInfo culture, object value)
    {
      if ( Enum.IsDefined(value.GetType(), value) )
        return GetName(culture, value);

      string s = null;
      ulong lValue = Convert.ToUInt32(value);
      foreach ( object flag in _values )
      {
        ulong lFlag = Convert.ToUInt32( flag );
        if ( IsPowerOfTwo( lFlag ) && ( lFlag & lValue ) == lFlag )
        {
          string flagName = GetName(culture, flag);
          if ( s == null )
            s = flagName;
          else
            s = string.Format( "{0}, {1}", s, flagName );
        }
      }

      return s;
    }

    private object GetEnumValue( CultureInfo culture, string name )
    {
      LookupTable lookupTable = GetLookupTable( culture );
      object lookup = null;
      lookupTable.TryGetValue( name, out lookup );
      return lookup;
    }

    /// <summary>
    /// Every comma-separated token, trimmed, must be a known display name or the whole parse
    /// returns null. Matching values are ORed, so two names for 1 and 2 give 3.
    /// </summary>
    private object GetEnumFlagValue( CultureInfo culture, string name )
    {
      LookupTable lookupTable = GetLookupTable( culture );

      string[] names = name.Split( new char[] { ',' } );
      ulong value = 0;

      foreach ( string n in names )
      {
        object lookup = null;
        string nextToken = n.Trim();
        if ( !lookupTable.TryGetValue( nextToken, out lookup ) )
          return null;

        value |= Convert.ToUInt32( lookup );
      }

      return Enum.ToObject( this.EnumType, value );
    }
    public override object ConvertFrom( ITypeDescriptorContext context, CultureInfo culture, object value )
    {
      if ( value is string )
      {
        // A null result here falls through to the base EnumConverter, which handles text the
        // resource table lacks.
        object retVal = _isFlagged ? GetEnumFlagValue( culture, (string) value ) : GetEnumValue( culture, (string) value );
        if ( retVal == null )
          retVal = base.ConvertFrom( context, culture, value );

        return retVal;
      }
      return base.ConvertFrom( context, culture, value );
    }

    public override object ConvertTo( ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType )
    {
      // Null values and non-string targets go to the base converter.
      if ( value != null && destinationType == typeof( string ) )
      {
        if ( !_isFlagged )
          return GetName( culture, value );

        return GetOrCombinedName( culture, value );
      }

      return base.ConvertTo( context, culture, value, destinationType );
    }

    public static string ConvertToString( Enum value )
    {
      return TypeDescriptor.GetConverter( value.GetType() ).ConvertToString( value );
    }

    public static string ConvertToString( Type enumType, object value )
    {
      return TypeDescriptor.GetConverter( enumType ).ConvertToString( value );
    }

    /// <summary>
    /// Pairs each declared enum value with its display text in the given culture; the overload
    /// below uses CurrentUICulture.
    /// </summary>
    public static List<KeyValuePair<Enum, string>> GetValues( Type enumType, CultureInfo culture )
    {
      List<KeyValuePair<Enum, string>> list = new List<KeyValuePair<Enum,string>>();
      TypeConverter converter = TypeDescriptor.GetConverter( enumType );

      foreach ( Enum value in Enum.GetValues( enumType ) )
      {
        KeyValuePair<Enum, string> kvp = new KeyValuePair<Enum, string>( value, converter.ConvertToString( null, culture, value) );
        list.Add( kvp );
      }

      return list;
    }

    public static List<KeyValuePair<Enum, string>> GetValues( Type enumType )
    {
      return GetValues( enumType, CultureInfo.CurrentUICulture );
    }

  }
}
