// Stand-in for the GameDataEditor runtime: loads the data file and keeps saved values in PlayerPrefs.
using System.Collections.Generic;
using System.Globalization;
using LitJson;
using UnityEngine;

namespace GameDataEditor
{
	// DataDictionary maps each record key (in file order) to its field dictionary: ints as int, other
	// numbers as float, bools, strings, colours as Color, arrays as List<object>; "_gdeSchema" names the
	// record's schema. Saved values live in PlayerPrefs under the key the caller gives ("<record>_<field>"):
	// bools as int 0/1, colours as "r,g,b,a", custom fields as the record key, custom lists as the record
	// keys joined with ','.
	public static class GDEDataManager
	{
		public static Dictionary<string, object> DataDictionary { get; private set; } = new Dictionary<string, object>();

		// Reads the TextAsset dataFilePath (Resources) as JSON: record key -> object of fields.
		public static bool Init (string dataFilePath)
		{
			TextAsset asset = Resources.Load<TextAsset>( dataFilePath );
			if ( asset == null )
				return false;
			JsonData root = JsonMapper.ToObject( asset.text );
			DataDictionary = new Dictionary<string, object>();
			foreach ( string key in root.Keys )
			{
				Dictionary<string, object> fields = new Dictionary<string, object>();
				foreach ( string field in root[key].Keys )
					fields[field] = FromJson( root[key][field] );
				DataDictionary[key] = fields;
			}
			return true;
		}

		// A field value; the only objects among them are colours {"r","g","b","a"}.
		private static object FromJson (JsonData json)
		{
			if ( json.IsObject )
				return new Color( ToFloat( json["r"] ), ToFloat( json["g"] ), ToFloat( json["b"] ), json.ContainsKey( "a" ) ? ToFloat( json["a"] ) : 1 );
			if ( json.IsArray )
			{
				List<object> list = new List<object>();
				for ( int i = 0; i < json.Count; i++ )
					list.Add( FromJson( json[i] ) );
				return list;
			}
			if ( json.IsInt )
				return (int)json;
			if ( json.IsLong || json.IsDouble )
				return ToFloat( json );
			if ( json.IsBoolean )
				return (bool)json;
			if ( json.IsString )
				return (string)json;
			return null;
		}

		private static float ToFloat (JsonData json)
		{
			if ( json.IsInt )
				return (int)json;
			if ( json.IsLong )
				return (long)json;
			return (float)(double)json;
		}

		public static bool Get (string key, out Dictionary<string, object> data)
		{
			object value;
			DataDictionary.TryGetValue( key, out value );
			data = value as Dictionary<string, object>;
			return data != null;
		}

		public static bool GetAllDataKeysBySchema (string schema, out List<string> dataKeys)
		{
			dataKeys = new List<string>();
			foreach ( KeyValuePair<string, object> record in DataDictionary )
			{
				Dictionary<string, object> fields = record.Value as Dictionary<string, object>;
				object recordSchema;
				if ( fields != null && fields.TryGetValue( "_gdeSchema", out recordSchema ) && (string)recordSchema == schema )
					dataKeys.Add( record.Key );
			}
			return dataKeys.Count > 0;
		}

		// Loads the record recordKey into a new T; null (false) when there is no such record.
		internal static bool LoadRecord<T> (string recordKey, out T result) where T : IGDEData, new()
		{
			Dictionary<string, object> fields;
			if ( recordKey == null || !Get( recordKey, out fields ) )
			{
				result = null;
				return false;
			}
			result = new T();
			result.LoadFromDict( recordKey, fields );
			return true;
		}

		// Deletes the saved value of one field, so that the data file's value applies again.
		public static void ResetToDefault (string itemName, string fieldName)
		{
			PlayerPrefs.DeleteKey( itemName + "_" + fieldName );
		}

		public static bool GetBool (string key, bool defaultVal)
		{
			return PlayerPrefs.GetInt( key, defaultVal ? 1 : 0 ) == 1;
		}

		public static int GetInt (string key, int defaultVal)
		{
			return PlayerPrefs.GetInt( key, defaultVal );
		}

		public static float GetFloat (string key, float defaultVal)
		{
			return PlayerPrefs.GetFloat( key, defaultVal );
		}

		public static string GetString (string key, string defaultVal)
		{
			return PlayerPrefs.GetString( key, defaultVal );
		}

		public static Color GetColor (string key, Color defaultVal)
		{
			if ( !PlayerPrefs.HasKey( key ) )
				return defaultVal;
			string[] parts = PlayerPrefs.GetString( key, "" ).Split( ',' );
			return new Color( float.Parse( parts[0], CultureInfo.InvariantCulture ), float.Parse( parts[1], CultureInfo.InvariantCulture ),
				float.Parse( parts[2], CultureInfo.InvariantCulture ), float.Parse( parts[3], CultureInfo.InvariantCulture ) );
		}

		public static T GetCustom<T> (string key, T defaultVal) where T : IGDEData, new()
		{
			T result;
			if ( PlayerPrefs.HasKey( key ) && LoadRecord( PlayerPrefs.GetString( key, "" ), out result ) )
				return result;
			return defaultVal;
		}

		// Records whose key has no record in the data are left out.
		public static List<T> GetCustomList<T> (string key, List<T> defaultVal) where T : IGDEData, new()
		{
			if ( !PlayerPrefs.HasKey( key ) )
				return defaultVal;
			List<T> list = new List<T>();
			foreach ( string recordKey in PlayerPrefs.GetString( key, "" ).Split( ',', System.StringSplitOptions.RemoveEmptyEntries ) )
			{
				T record;
				if ( LoadRecord( recordKey, out record ) )
					list.Add( record );
			}
			return list;
		}

		public static void SetBool (string key, bool val)
		{
			PlayerPrefs.SetInt( key, val ? 1 : 0 );
		}

		public static void SetInt (string key, int val)
		{
			PlayerPrefs.SetInt( key, val );
		}

		public static void SetFloat (string key, float val)
		{
			PlayerPrefs.SetFloat( key, val );
		}

		public static void SetString (string key, string val)
		{
			PlayerPrefs.SetString( key, val );
		}

		public static void SetColor (string key, Color val)
		{
			PlayerPrefs.SetString( key, string.Join( ",", val.r.ToString( CultureInfo.InvariantCulture ), val.g.ToString( CultureInfo.InvariantCulture ),
				val.b.ToString( CultureInfo.InvariantCulture ), val.a.ToString( CultureInfo.InvariantCulture ) ) );
		}

		public static void SetCustom<T> (string key, T val) where T : IGDEData
		{
			PlayerPrefs.SetString( key, val.Key );
		}

		public static void SetCustomList<T> (string key, List<T> val) where T : IGDEData
		{
			List<string> keys = new List<string>();
			foreach ( T record in val )
				keys.Add( record.Key );
			PlayerPrefs.SetString( key, string.Join( ",", keys ) );
		}
	}
}
