/*
 * Holds one key and one value, both typed as object, behind plain properties that neither validate
 * nor raise events.
 */
using System;

namespace Elvizo.IXNEDEX.SAL.DataTypes
{
  public class MapEntry {

    private Object _key;
    private Object _value;
    
    public MapEntry() {}

    public Object key
    {
      get { return this._key; }
      set { this._key = value; }
    }

    public Object value
    {
      get { return this._value; }
      set { this._value = value; }
    }
  }
}
