// Stand-in for the GameDataEditor runtime: reading typed values out of a record's field dictionary.
using System.Collections.Generic;
using UnityEngine;

namespace GameDataEditor
{
	// Each TryGet gives the type's default (false) when the key is missing or its value does not convert.
	public static class DictionaryExtensions
	{
		public static bool TryGetBool<TKey, TValue> (this Dictionary<TKey, TValue> dict, TKey key, out bool result)
		{
			TValue value;
			dict.TryGetValue( key, out value );
			bool found = (object)value is bool;
			result = found && (bool)(object)value;
			return found;
		}

		public static bool TryGetInt<TKey, TValue> (this Dictionary<TKey, TValue> dict, TKey key, out int result)
		{
			double number;
			bool found = TryGetNumber( dict, key, out number );
			result = (int)number;
			return found;
		}

		public static bool TryGetFloat<TKey, TValue> (this Dictionary<TKey, TValue> dict, TKey key, out float result)
		{
			double number;
			bool found = TryGetNumber( dict, key, out number );
			result = (float)number;
			return found;
		}

		public static bool TryGetString<TKey, TValue> (this Dictionary<TKey, TValue> dict, TKey key, out string result)
		{
			TValue value;
			dict.TryGetValue( key, out value );
			result = (object)value as string;
			return result != null;
		}

		public static bool TryGetColor<TKey, TValue> (this Dictionary<TKey, TValue> dict, TKey key, out Color result)
		{
			TValue value;
			dict.TryGetValue( key, out value );
			bool found = (object)value is Color;
			result = found ? (Color)(object)value : default( Color );
			return found;
		}

		// In a record's fields the value is the key of another record; in DataDictionary itself the key is the
		// record's key. Gives null (false) when there is no such record.
		public static bool TryGetCustom<TKey, TValue, T> (this Dictionary<TKey, TValue> dict, TKey key, out T result) where T : IGDEData, new()
		{
			TValue value;
			dict.TryGetValue( key, out value );
			string recordKey = (object)value is Dictionary<string, object> ? (object)key as string : (object)value as string;
			return GDEDataManager.LoadRecord( recordKey, out result );
		}

		// The value is a list of record keys; keys with no record are left out. Null (false) when there is
		// no list.
		public static bool TryGetCustomList<TKey, TValue, T> (this Dictionary<TKey, TValue> dict, TKey key, out List<T> result) where T : IGDEData, new()
		{
			TValue value;
			dict.TryGetValue( key, out value );
			List<object> keys = (object)value as List<object>;
			if ( keys == null )
			{
				result = null;
				return false;
			}
			result = new List<T>();
			foreach ( object recordKey in keys )
			{
				T record;
				if ( GDEDataManager.LoadRecord( recordKey as string, out record ) )
					result.Add( record );
			}
			return true;
		}

		private static bool TryGetNumber<TKey, TValue> (Dictionary<TKey, TValue> dict, TKey key, out double number)
		{
			TValue value;
			dict.TryGetValue( key, out value );
			object boxed = value;
			if ( boxed is int )
				number = (int)boxed;
			else if ( boxed is long )
				number = (long)boxed;
			else if ( boxed is float )
				number = (float)boxed;
			else if ( boxed is double )
				number = (double)boxed;
			else
			{
				number = 0;
				return false;
			}
			return true;
		}
	}
}
