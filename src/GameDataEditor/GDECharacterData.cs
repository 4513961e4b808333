/*
 * Holds one character record (an unlock flag, money, three upgrade levels, name and display
 * strings, purchase-related strings and three lists of level-update entries) and mirrors each
 * value into GDEDataManager storage. Each property setter writes its new value under a composite
 * key made of the record key, an underscore and the field name, so record "player1" stores money
 * under "player1_money". The three lists are public fields with no setter, so a caller must call
 * Set_speed, Set_power or Set_hp to store them after changing them. LoadFromDict reads definition
 * values and then overlays saved entries through LoadFromSavedData. The Reset methods restore
 * defaults in storage and then reread the fields they affect.
 */
using UnityEngine;
using System.Collections.Generic;

namespace GameDataEditor
{
    /// <summary>
    /// The _key used in every storage key comes from the IGDEData base. The constructors and both
    /// load methods assign it, so it must hold the intended record key before any setter or reset
    /// runs.
    /// </summary>
    public class GDECharacterData : GameDataEditor.IGDEData
    {
        /// <summary>
        /// The load and reset methods assign these backing fields directly and bypass the setters,
        /// so loading or resetting never writes a value back through SetBool, SetInt or SetString.
        /// </summary>
        private bool _isunlcok;
        private int _money;
        private int _nowPowerLevel;
        private int _nowHpLevel;
        private int _nowSpeedLevel;
        private string _playerName;
        private string _headimage;
        private string _showGun;
        /// <summary>
        /// These lists are exposed as plain fields. Assigning a different list or changing its
        /// contents writes nothing to storage until the matching Set_ method is called.
        /// </summary>
        public List<GameDataEditor.GDELevelUpdateData> speed;
        public List<GameDataEditor.GDELevelUpdateData> power;
        public List<GameDataEditor.GDELevelUpdateData> hp;
        /// <summary>
        /// The pay and full-update amounts are kept as strings, so a caller that needs numbers must
        /// parse them.
        /// </summary>
        private string _paykey;
        private string _payNeedMoney;
        private string _fullUpdateKey;
        private string _fullUpdateNeedMoney;
        private string _fillhpkey;

        /// <summary>
        /// Leaves the record key empty. LoadFromDict or LoadFromSavedData assigns the real key
        /// later.
        /// </summary>
        public GDECharacterData()
            : base()
        {
            _key = string.Empty;
        }
        
        /// <summary>
        /// Sets only the key. Field values keep their type defaults until one of the load methods
        /// runs.
        /// </summary>
        public GDECharacterData(string key)
            : base()
        {
            _key = key;
        }

        /// <summary>
        /// Each name is used in two places: as the entry name inside the record's dictionary, and
        /// as the suffix after the record key and an underscore in storage keys.
        /// </summary>
        private static string isunlcokKey = "isunlcok";
        private static string moneyKey = "money";
        private static string nowPowerLevelKey = "nowPowerLevel";
        private static string nowHpLevelKey = "nowHpLevel";
        private static string nowSpeedLevelKey = "nowSpeedLevel";
        private static string playerNameKey = "playerName";
        private static string headimageKey = "headimage";
        private static string showGunKey = "showGun";
        private static string speedKey = "speed";
        private static string powerKey = "power";
        private static string hpKey = "hp";
        private static string paykeyKey = "paykey";
        private static string payNeedMoneyKey = "payNeedMoney";
        private static string fullUpdateKeyKey = "fullUpdateKey";
        private static string fullUpdateNeedMoneyKey = "fullUpdateNeedMoney";
        private static string fillhpkeyKey = "fillhpkey";
        
        public bool isunlcok
        {
            get
            {
                return _isunlcok;
            }
            set
            {
                // The value is stored only when it actually changes, so assigning the current
                // value again makes no storage call.
                if (_isunlcok != value)
                {
                    _isunlcok = value;
                    // For example, with _key "player1", setting true calls SetBool with
                    // "player1_isunlcok".
                    GameDataEditor.GDEDataManager.SetBool(_key + "_" + isunlcokKey, _isunlcok);
                }
            }
        }

        public int money
        {
            get
            {
                return _money;
            }
            set
            {
                // Setting money from 100 to 100 skips the write. Setting it from 100 to 150 stores
                // 150 under the record key plus "_money".
                if (_money != value)
                {
                    _money = value;
                    GameDataEditor.GDEDataManager.SetInt(_key + "_" + moneyKey, _money);
                }
            }
        }

        /// <summary>
        /// The three level properties use the same change-then-store pattern. No range check
        /// happens here, so any int, including a negative one, is stored.
        /// </summary>
        public int nowPowerLevel
        {
            get
            {
                return _nowPowerLevel;
            }
            set
            {
                if (_nowPowerLevel != value)
                {
                    _nowPowerLevel = value;
                    GameDataEditor.GDEDataManager.SetInt(_key + "_" + nowPowerLevelKey, _nowPowerLevel);
                }
            }
        }

        public int nowHpLevel
        {
            get
            {
                return _nowHpLevel;
            }
            set
            {
                if (_nowHpLevel != value)
                {
                    _nowHpLevel = value;
                    GameDataEditor.GDEDataManager.SetInt(_key + "_" + nowHpLevelKey, _nowHpLevel);
                }
            }
        }

        public int nowSpeedLevel
        {
            get
            {
                return _nowSpeedLevel;
            }
            set
            {
                if (_nowSpeedLevel != value)
                {
                    _nowSpeedLevel = value;
                    GameDataEditor.GDEDataManager.SetInt(_key + "_" + nowSpeedLevelKey, _nowSpeedLevel);
                }
            }
        }

        public string playerName
        {
            get
            {
                return _playerName;
            }
            set
            {
                // For strings, != compares text, so a different string instance with the same
                // characters triggers no write. Assigning null over a non-null value does trigger
                // one and passes null to SetString.
                if (_playerName != value)
                {
                    _playerName = value;
                    GameDataEditor.GDEDataManager.SetString(_key + "_" + playerNameKey, _playerName);
                }
            }
        }

        public string headimage
        {
            get
            {
                return _headimage;
            }
            set
            {
                if (_headimage != value)
                {
                    _headimage = value;
                    GameDataEditor.GDEDataManager.SetString(_key + "_" + headimageKey, _headimage);
                }
            }
        }

        public string showGun
        {
            get
            {
                return _showGun;
            }
            set
            {
                if (_showGun != value)
                {
                    _showGun = value;
                    GameDataEditor.GDEDataManager.SetString(_key + "_" + showGunKey, _showGun);
                }
            }
        }

        public string paykey
        {
            get
            {
                return _paykey;
            }
            set
            {
                if (_paykey != value)
                {
                    _paykey = value;
                    GameDataEditor.GDEDataManager.SetString(_key + "_" + paykeyKey, _paykey);
                }
            }
        }

        /// <summary>
        /// The amount is stored as text like the other strings, with no numeric check before the
        /// write.
        /// </summary>
        public string payNeedMoney
        {
            get
            {
                return _payNeedMoney;
            }
            set
            {
                if (_payNeedMoney != value)
                {
                    _payNeedMoney = value;
                    GameDataEditor.GDEDataManager.SetString(_key + "_" + payNeedMoneyKey, _payNeedMoney);
                }
            }
        }

        public string fullUpdateKey
        {
            get
            {
                return _fullUpdateKey;
            }
            set
            {
                if (_fullUpdateKey != value)
                {
                    _fullUpdateKey = value;
                    GameDataEditor.GDEDataManager.SetString(_key + "_" + fullUpdateKeyKey, _fullUpdateKey);
                }
            }
        }

        public string fullUpdateNeedMoney
        {
            get
            {
                return _fullUpdateNeedMoney;
            }
            set
            {
                if (_fullUpdateNeedMoney != value)
                {
                    _fullUpdateNeedMoney = value;
                    GameDataEditor.GDEDataManager.SetString(_key + "_" + fullUpdateNeedMoneyKey, _fullUpdateNeedMoney);
                }
            }
        }

        public string fillhpkey
        {
            get
            {
                return _fillhpkey;
            }
            set
            {
                if (_fillhpkey != value)
                {
                    _fillhpkey = value;
                    GameDataEditor.GDEDataManager.SetString(_key + "_" + fillhpkeyKey, _fillhpkey);
                }
            }
        }


        // -- Custom Serialize Methds -- //
        public void Set_speed()
        {
            // Stores the whole speed list as one custom-list entry. Call this after assigning a
            // new list or adding or removing entries, because no setter detects those edits.
            GameDataEditor.GDEDataManager.SetCustomList(_key + "_" + speedKey, speed);
        }
        // -- Custom Serialize Methds -- //
        public void Set_power()
        {
            GameDataEditor.GDEDataManager.SetCustomList(_key + "_" + powerKey, power);
        }
        // -- Custom Serialize Methds -- //
        public void Set_hp()
        {
            GameDataEditor.GDEDataManager.SetCustomList(_key + "_" + hpKey, hp);
        }

        public override void LoadFromDict(string dataKey, Dictionary<string, object> dict)
        {
            // _key is assigned before the null check, so both the early-return path and every
            // later setter or reset use the new record key.
            _key = dataKey;
            // With no dictionary, only the saved entries are read into the fields.
            if (dict == null) { LoadFromSavedData(dataKey); return; }
            // Dictionary entries are looked up by the bare field name, without the record-key
            // prefix that storage keys use.
            dict.TryGetBool(isunlcokKey, out _isunlcok);
            dict.TryGetInt(moneyKey, out _money);
            dict.TryGetInt(nowPowerLevelKey, out _nowPowerLevel);
            dict.TryGetInt(nowHpLevelKey, out _nowHpLevel);
            dict.TryGetInt(nowSpeedLevelKey, out _nowSpeedLevel);
            dict.TryGetString(playerNameKey, out _playerName);
            dict.TryGetString(headimageKey, out _headimage);
            dict.TryGetString(showGunKey, out _showGun);
            dict.TryGetString(paykeyKey, out _paykey);
            dict.TryGetString(payNeedMoneyKey, out _payNeedMoney);
            dict.TryGetString(fullUpdateKeyKey, out _fullUpdateKey);
            dict.TryGetString(fullUpdateNeedMoneyKey, out _fullUpdateNeedMoney);
            dict.TryGetString(fillhpkeyKey, out _fillhpkey);
            // Each out argument writes straight into a public list field, so the list obtained
            // from the dictionary replaces the one the field held before.
            dict.TryGetCustomList(speedKey, out speed);
            dict.TryGetCustomList(powerKey, out power);
            dict.TryGetCustomList(hpKey, out hp);
            // This runs last, so each saved entry is read with the value just taken from the
            // dictionary as its fallback argument. The dictionary therefore serves as the default
            // layer, with saved data on top.
            LoadFromSavedData(dataKey); 
            return;
        }

        /// <summary>
        /// Reads every field from storage under its composite key and passes the field's current
        /// value as the second argument. If this is called on its own, without LoadFromDict first,
        /// that argument is whatever the field already held, such as the constructor defaults.
        /// </summary>
        public override void LoadFromSavedData(string dataKey)
        {
            _key = dataKey;
            _isunlcok = GameDataEditor.GDEDataManager.GetBool(_key + "_" + isunlcokKey, _isunlcok);
            _money = GameDataEditor.GDEDataManager.GetInt(_key + "_" + moneyKey, _money);
            _nowPowerLevel = GameDataEditor.GDEDataManager.GetInt(_key + "_" + nowPowerLevelKey, _nowPowerLevel);
            _nowHpLevel = GameDataEditor.GDEDataManager.GetInt(_key + "_" + nowHpLevelKey, _nowHpLevel);
            _nowSpeedLevel = GameDataEditor.GDEDataManager.GetInt(_key + "_" + nowSpeedLevelKey, _nowSpeedLevel);
            _playerName = GameDataEditor.GDEDataManager.GetString(_key + "_" + playerNameKey, _playerName);
            _headimage = GameDataEditor.GDEDataManager.GetString(_key + "_" + headimageKey, _headimage);
            _showGun = GameDataEditor.GDEDataManager.GetString(_key + "_" + showGunKey, _showGun);
            _paykey = GameDataEditor.GDEDataManager.GetString(_key + "_" + paykeyKey, _paykey);
            _payNeedMoney = GameDataEditor.GDEDataManager.GetString(_key + "_" + payNeedMoneyKey, _payNeedMoney);
            _fullUpdateKey = GameDataEditor.GDEDataManager.GetString(_key + "_" + fullUpdateKeyKey, _fullUpdateKey);
            _fullUpdateNeedMoney = GameDataEditor.GDEDataManager.GetString(_key + "_" + fullUpdateNeedMoneyKey, _fullUpdateNeedMoney);
            _fillhpkey = GameDataEditor.GDEDataManager.GetString(_key + "_" + fillhpkeyKey, _fillhpkey);
            // Lists are read the same way: the current list is passed as the second argument, and
            // the result is assigned back to the field.
            speed = GameDataEditor.GDEDataManager.GetCustomList(_key + "_" + speedKey, speed);
            power = GameDataEditor.GDEDataManager.GetCustomList(_key + "_" + powerKey, power);
            hp = GameDataEditor.GDEDataManager.GetCustomList(_key + "_" + hpKey, hp);
            return;
        }

        /// <summary>
        /// Each single-field reset has three steps: ask the manager to restore the field's default,
        /// fetch the record dictionary again, and copy that one entry into the backing field. The
        /// setter is not used, so no extra write follows.
        /// </summary>
        public void Reset_isunlcok()
        {
            GameDataEditor.GDEDataManager.ResetToDefault(_key, isunlcokKey);
            Dictionary<string, object> dict;
            // Get runs after ResetToDefault, and the field is taken from the dictionary it
            // returns, not from the composite storage key.
            GameDataEditor.GDEDataManager.Get(_key, out dict);
            dict.TryGetBool(isunlcokKey, out _isunlcok);
        }

        public void Reset_money()
        {
            GameDataEditor.GDEDataManager.ResetToDefault(_key, moneyKey);
            Dictionary<string, object> dict;
            GameDataEditor.GDEDataManager.Get(_key, out dict);
            dict.TryGetInt(moneyKey, out _money);
        }

        public void Reset_nowPowerLevel()
        {
            GameDataEditor.GDEDataManager.ResetToDefault(_key, nowPowerLevelKey);
            Dictionary<string, object> dict;
            GameDataEditor.GDEDataManager.Get(_key, out dict);
            dict.TryGetInt(nowPowerLevelKey, out _nowPowerLevel);
        }

        public void Reset_nowHpLevel()
        {
            GameDataEditor.GDEDataManager.ResetToDefault(_key, nowHpLevelKey);
            Dictionary<string, object> dict;
            GameDataEditor.GDEDataManager.Get(_key, out dict);
            dict.TryGetInt(nowHpLevelKey, out _nowHpLevel);
        }

        public void Reset_nowSpeedLevel()
        {
            GameDataEditor.GDEDataManager.ResetToDefault(_key, nowSpeedLevelKey);
            Dictionary<string, object> dict;
            GameDataEditor.GDEDataManager.Get(_key, out dict);
            dict.TryGetInt(nowSpeedLevelKey, out _nowSpeedLevel);
        }

        public void Reset_playerName()
        {
            GameDataEditor.GDEDataManager.ResetToDefault(_key, playerNameKey);
            Dictionary<string, object> dict;
            GameDataEditor.GDEDataManager.Get(_key, out dict);
            dict.TryGetString(playerNameKey, out _playerName);
        }

        public void Reset_headimage()
        {
            GameDataEditor.GDEDataManager.ResetToDefault(_key, headimageKey);
            Dictionary<string, object> dict;
            GameDataEditor.GDEDataManager.Get(_key, out dict);
            dict.TryGetString(headimageKey, out _headimage);
        }

        public void Reset_showGun()
        {
            GameDataEditor.GDEDataManager.ResetToDefault(_key, showGunKey);
            Dictionary<string, object> dict;
            GameDataEditor.GDEDataManager.Get(_key, out dict);
            dict.TryGetString(showGunKey, out _showGun);
        }

        public void Reset_paykey()
        {
            GameDataEditor.GDEDataManager.ResetToDefault(_key, paykeyKey);
            Dictionary<string, object> dict;
            GameDataEditor.GDEDataManager.Get(_key, out dict);
            dict.TryGetString(paykeyKey, out _paykey);
        }

        public void Reset_payNeedMoney()
        {
            GameDataEditor.GDEDataManager.ResetToDefault(_key, payNeedMoneyKey);
            Dictionary<string, object> dict;
            GameDataEditor.GDEDataManager.Get(_key, out dict);
            dict.TryGetString(payNeedMoneyKey, out _payNeedMoney);
        }

        public void Reset_fullUpdateKey()
        {
            GameDataEditor.GDEDataManager.ResetToDefault(_key, fullUpdateKeyKey);
            Dictionary<string, object> dict;
            GameDataEditor.GDEDataManager.Get(_key, out dict);
            dict.TryGetString(fullUpdateKeyKey, out _fullUpdateKey);
        }

        public void Reset_fullUpdateNeedMoney()
        {
            GameDataEditor.GDEDataManager.ResetToDefault(_key, fullUpdateNeedMoneyKey);
            Dictionary<string, object> dict;
            GameDataEditor.GDEDataManager.Get(_key, out dict);
            dict.TryGetString(fullUpdateNeedMoneyKey, out _fullUpdateNeedMoney);
        }

        public void Reset_fillhpkey()
        {
            GameDataEditor.GDEDataManager.ResetToDefault(_key, fillhpkeyKey);
            Dictionary<string, object> dict;
            GameDataEditor.GDEDataManager.Get(_key, out dict);
            dict.TryGetString(fillhpkeyKey, out _fillhpkey);
        }

        // -- Custom deserialize Method -- //
        public void Reset_speed()
        {
            // List resets follow the same steps, then reread saved data and reset each element.
            GameDataEditor.GDEDataManager.ResetToDefault(_key, speedKey);
            Dictionary<string, object> dict;
            GameDataEditor.GDEDataManager.Get(_key, out dict);
            // The list is first taken from the record dictionary.
            dict.TryGetCustomList(speedKey, out speed);
            // Next, the saved list stored under the record key plus "_speed" is read, with the
            // dictionary list as its fallback, as in LoadFromSavedData.
            speed = GameDataEditor.GDEDataManager.GetCustomList(_key + "_" + speedKey, speed);
            // Every element then resets itself through its own ResetAll. speed must be non-null
            // here because ForEach is called on it directly. An empty list simply does nothing.
            speed.ForEach(x=>x.ResetAll());
        }
        // -- Custom deserialize Method -- //
        public void Reset_power()
        {
            // Same sequence as Reset_speed, applied to the power list.
            GameDataEditor.GDEDataManager.ResetToDefault(_key, powerKey);
            Dictionary<string, object> dict;
            GameDataEditor.GDEDataManager.Get(_key, out dict);
            dict.TryGetCustomList(powerKey, out power);
            power = GameDataEditor.GDEDataManager.GetCustomList(_key + "_" + powerKey, power);
            power.ForEach(x=>x.ResetAll());
        }
        // -- Custom deserialize Method -- //
        public void Reset_hp()
        {
            // Same sequence as Reset_speed, applied to the hp list.
            GameDataEditor.GDEDataManager.ResetToDefault(_key, hpKey);
            Dictionary<string, object> dict;
            GameDataEditor.GDEDataManager.Get(_key, out dict);
            dict.TryGetCustomList(hpKey, out hp);
            hp = GameDataEditor.GDEDataManager.GetCustomList(_key + "_" + hpKey, hp);
            hp.ForEach(x=>x.ResetAll());
        }

        /// <summary>
        /// Restores every field's default in storage, then rebuilds the in-memory state with one
        /// full load instead of rereading each field separately.
        /// </summary>
        public void ResetAll()
        {
            // All sixteen keys are reset here, the three list keys included.
            GameDataEditor.GDEDataManager.ResetToDefault(_key, isunlcokKey);
            GameDataEditor.GDEDataManager.ResetToDefault(_key, moneyKey);
            GameDataEditor.GDEDataManager.ResetToDefault(_key, nowPowerLevelKey);
            GameDataEditor.GDEDataManager.ResetToDefault(_key, nowHpLevelKey);
            GameDataEditor.GDEDataManager.ResetToDefault(_key, nowSpeedLevelKey);
            GameDataEditor.GDEDataManager.ResetToDefault(_key, playerNameKey);
            GameDataEditor.GDEDataManager.ResetToDefault(_key, headimageKey);
            GameDataEditor.GDEDataManager.ResetToDefault(_key, showGunKey);
            GameDataEditor.GDEDataManager.ResetToDefault(_key, speedKey);
            GameDataEditor.GDEDataManager.ResetToDefault(_key, powerKey);
            GameDataEditor.GDEDataManager.ResetToDefault(_key, hpKey);
            GameDataEditor.GDEDataManager.ResetToDefault(_key, paykeyKey);
            GameDataEditor.GDEDataManager.ResetToDefault(_key, payNeedMoneyKey);
            GameDataEditor.GDEDataManager.ResetToDefault(_key, fullUpdateKeyKey);
            GameDataEditor.GDEDataManager.ResetToDefault(_key, fullUpdateNeedMoneyKey);
            GameDataEditor.GDEDataManager.ResetToDefault(_key, fillhpkeyKey);
            // The list resets run before the reload so that each element's own ResetAll is
            // applied. These calls also repeat ResetToDefault for the three list keys already
            // reset above.
            Reset_speed();
            Reset_power();
            Reset_hp();
            // The dictionary is fetched only after all resets, so the reload below reads it in its
            // post-reset state.
            Dictionary<string, object> dict;
            GameDataEditor.GDEDataManager.Get(_key, out dict);
            // LoadFromDict assigns every field again, the three lists included, and then overlays
            // saved entries. If dict comes back null, it reads saved data only.
            LoadFromDict(_key, dict);
        }
    }
}
