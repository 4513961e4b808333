// Stand-in for the GameDataEditor runtime: base class of the generated GDE*Data record classes.
using System.Collections.Generic;

namespace GameDataEditor
{
	public abstract class IGDEData
	{
		protected string _key;

		public string Key {
			get { return _key; }
		}

		// Fills the record from its field dictionary (defaults) and then from saved values.
		public virtual void LoadFromDict (string dataKey, Dictionary<string, object> dict)
		{
			_key = dataKey;
		}

		// Fills the record from the values saved under "<dataKey>_<field>".
		public virtual void LoadFromSavedData (string dataKey)
		{
			_key = dataKey;
		}
	}
}
