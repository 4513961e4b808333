/*
 * Publishes a fixed set of string keys as public static fields, grouped into regions: LevelData,
 * Car, Item, UserData, Guns, LevelUpdate, Character and TalkInfoData. The class holds no methods,
 * so code elsewhere only reads these fields by name and gets back the matching key text. Each
 * field's value is its name with the region prefix and underscore removed. For example,
 * LevelUpdate_gun2_Rate4 holds "gun2_Rate4" and TalkInfoData_Level1000_Event3_1 holds
 * "Level1000_Event3_1". Within a region, the keys follow a numbered pattern, such as level1 to
 * level40, or Power1 to Power5, hp1 to hp5 and Speed1 to Speed5 for each of man1 to man4.
 */
namespace GameDataEditor
{
    /// <summary>
    /// The fields are static but neither const nor readonly, so there is one shared copy and any
    /// code can reassign it at runtime; after that, every later read anywhere sees the new text.
    /// Because of this, the values are not compile-time constants and cannot be used as switch case
    /// labels or attribute arguments. Renaming a field does not change its value, but callers that
    /// name the field must be updated. Editing a value keeps the field name and changes only the
    /// key text that callers receive.
    /// </summary>
    public class GDEItemKeys
    {

        #region LevelData
        // level1
        public static string LevelData_level1 = "level1";
        // level2
        public static string LevelData_level2 = "level2";
        // level3
        public static string LevelData_level3 = "level3";
        // level4
        public static string LevelData_level4 = "level4";
        // level5
        public static string LevelData_level5 = "level5";
        // level6
        public static string LevelData_level6 = "level6";
        // level7
        public static string LevelData_level7 = "level7";
        // level8
        public static string LevelData_level8 = "level8";
        // level9
        public static string LevelData_level9 = "level9";
        // level10
        public static string LevelData_level10 = "level10";
        // level11
        public static string LevelData_level11 = "level11";
        // level12
        public static string LevelData_level12 = "level12";
        // level13
        public static string LevelData_level13 = "level13";
        // level14
        public static string LevelData_level14 = "level14";
        // level15
        public static string LevelData_level15 = "level15";
        // level16
        public static string LevelData_level16 = "level16";
        // level17
        public static string LevelData_level17 = "level17";
        // level18
        public static string LevelData_level18 = "level18";
        // level19
        public static string LevelData_level19 = "level19";
        // level20
        public static string LevelData_level20 = "level20";
        // level21
        public static string LevelData_level21 = "level21";
        // level22
        public static string LevelData_level22 = "level22";
        // level23
        public static string LevelData_level23 = "level23";
        // level24
        public static string LevelData_level24 = "level24";
        // level25
        public static string LevelData_level25 = "level25";
        // level26
        public static string LevelData_level26 = "level26";
        // level27
        public static string LevelData_level27 = "level27";
        // level28
        public static string LevelData_level28 = "level28";
        // level29
        public static string LevelData_level29 = "level29";
        // level30
        public static string LevelData_level30 = "level30";
        // level31
        public static string LevelData_level31 = "level31";
        // level32
        public static string LevelData_level32 = "level32";
        // level33
        public static string LevelData_level33 = "level33";
        // level34
        public static string LevelData_level34 = "level34";
        // level35
        public static string LevelData_level35 = "level35";
        // level36
        public static string LevelData_level36 = "level36";
        // level37
        public static string LevelData_level37 = "level37";
        // level38
        public static string LevelData_level38 = "level38";
        // level39
        public static string LevelData_level39 = "level39";
        // level40
        public static string LevelData_level40 = "level40";
        #endregion // LevelData

        #region Car
        // UserCar1
        public static string Car_UserCar1 = "UserCar1";
        // UserCar2
        public static string Car_UserCar2 = "UserCar2";
        // UserCar3
        public static string Car_UserCar3 = "UserCar3";
        // UserCar4
        public static string Car_UserCar4 = "UserCar4";
        // UserCar5
        public static string Car_UserCar5 = "UserCar5";
        #endregion // Car

        #region Item
        // car1_Paint1
        public static string Item_car1_Paint1 = "car1_Paint1";
        // car1_Paint2
        public static string Item_car1_Paint2 = "car1_Paint2";
        // car1_Paint3
        public static string Item_car1_Paint3 = "car1_Paint3";
        // car1_Paint4
        public static string Item_car1_Paint4 = "car1_Paint4";
        // car1_Paint5
        public static string Item_car1_Paint5 = "car1_Paint5";
        // car2_Paint1
        public static string Item_car2_Paint1 = "car2_Paint1";
        // car2_Paint2
        public static string Item_car2_Paint2 = "car2_Paint2";
        // car2_Paint3
        public static string Item_car2_Paint3 = "car2_Paint3";
        // car2_Paint4
        public static string Item_car2_Paint4 = "car2_Paint4";
        // car2_Paint5
        public static string Item_car2_Paint5 = "car2_Paint5";
        // car3_Paint1
        public static string Item_car3_Paint1 = "car3_Paint1";
        // car3_Paint2
        public static string Item_car3_Paint2 = "car3_Paint2";
        // car3_Paint3
        public static string Item_car3_Paint3 = "car3_Paint3";
        // car3_Paint4
        public static string Item_car3_Paint4 = "car3_Paint4";
        // car3_Paint5
        public static string Item_car3_Paint5 = "car3_Paint5";
        // car4_Paint1
        public static string Item_car4_Paint1 = "car4_Paint1";
        // car4_Paint2
        public static string Item_car4_Paint2 = "car4_Paint2";
        // car4_Paint3
        public static string Item_car4_Paint3 = "car4_Paint3";
        // car4_Paint4
        public static string Item_car4_Paint4 = "car4_Paint4";
        // car4_Paint5
        public static string Item_car4_Paint5 = "car4_Paint5";
        // car5_Paint1
        public static string Item_car5_Paint1 = "car5_Paint1";
        // car5_Paint2
        public static string Item_car5_Paint2 = "car5_Paint2";
        // car5_Paint3
        public static string Item_car5_Paint3 = "car5_Paint3";
        // car5_Paint4
        public static string Item_car5_Paint4 = "car5_Paint4";
        // car5_Paint5
        public static string Item_car5_Paint5 = "car5_Paint5";
        // car1_Wheel1
        public static string Item_car1_Wheel1 = "car1_Wheel1";
        // car1_Wheel2
        public static string Item_car1_Wheel2 = "car1_Wheel2";
        // car1_Wheel3
        public static string Item_car1_Wheel3 = "car1_Wheel3";
        // car1_Wheel4
        public static string Item_car1_Wheel4 = "car1_Wheel4";
        // car1_Wheel5
        public static string Item_car1_Wheel5 = "car1_Wheel5";
        // car1_Wheel6
        public static string Item_car1_Wheel6 = "car1_Wheel6";
        // car1_Wheel7
        public static string Item_car1_Wheel7 = "car1_Wheel7";
        // car1_Wheel8
        public static string Item_car1_Wheel8 = "car1_Wheel8";
        // car1_Wheel9
        public static string Item_car1_Wheel9 = "car1_Wheel9";
        // car1_Wheel10
        public static string Item_car1_Wheel10 = "car1_Wheel10";
        // car2_Wheel1
        public static string Item_car2_Wheel1 = "car2_Wheel1";
        // car2_Wheel2
        public static string Item_car2_Wheel2 = "car2_Wheel2";
        // car2_Wheel3
        public static string Item_car2_Wheel3 = "car2_Wheel3";
        // car2_Wheel4
        public static string Item_car2_Wheel4 = "car2_Wheel4";
        // car2_Wheel5
        public static string Item_car2_Wheel5 = "car2_Wheel5";
        // car2_Wheel6
        public static string Item_car2_Wheel6 = "car2_Wheel6";
        // car2_Wheel7
        public static string Item_car2_Wheel7 = "car2_Wheel7";
        // car2_Wheel8
        public static string Item_car2_Wheel8 = "car2_Wheel8";
        // car2_Wheel9
        public static string Item_car2_Wheel9 = "car2_Wheel9";
        // car2_Wheel10
        public static string Item_car2_Wheel10 = "car2_Wheel10";
        // car3_Wheel1
        public static string Item_car3_Wheel1 = "car3_Wheel1";
        // car3_Wheel2
        public static string Item_car3_Wheel2 = "car3_Wheel2";
        // car3_Wheel3
        public static string Item_car3_Wheel3 = "car3_Wheel3";
        // car3_Wheel4
        public static string Item_car3_Wheel4 = "car3_Wheel4";
        // car3_Wheel5
        public static string Item_car3_Wheel5 = "car3_Wheel5";
        // car3_Wheel6
        public static string Item_car3_Wheel6 = "car3_Wheel6";
        // car3_Wheel7
        public static string Item_car3_Wheel7 = "car3_Wheel7";
        // car3_Wheel8
        public static string Item_car3_Wheel8 = "car3_Wheel8";
        // car3_Wheel9
        public static string Item_car3_Wheel9 = "car3_Wheel9";
        // car3_Wheel10
        public static string Item_car3_Wheel10 = "car3_Wheel10";
        // car4_Wheel1
        public static string Item_car4_Wheel1 = "car4_Wheel1";
        // car4_Wheel2
        public static string Item_car4_Wheel2 = "car4_Wheel2";
        // car4_Wheel3
        public static string Item_car4_Wheel3 = "car4_Wheel3";
        // car4_Wheel4
        public static string Item_car4_Wheel4 = "car4_Wheel4";
        // car4_Wheel5
        public static string Item_car4_Wheel5 = "car4_Wheel5";
        // car4_Wheel6
        public static string Item_car4_Wheel6 = "car4_Wheel6";
        // car4_Wheel7
        public static string Item_car4_Wheel7 = "car4_Wheel7";
        // car4_Wheel8
        public static string Item_car4_Wheel8 = "car4_Wheel8";
        // car4_Wheel9
        public static string Item_car4_Wheel9 = "car4_Wheel9";
        // car4_Wheel10
        public static string Item_car4_Wheel10 = "car4_Wheel10";
        // car5_Wheel1
        public static string Item_car5_Wheel1 = "car5_Wheel1";
        // car5_Wheel2
        public static string Item_car5_Wheel2 = "car5_Wheel2";
        // car5_Wheel3
        public static string Item_car5_Wheel3 = "car5_Wheel3";
        // car5_Wheel4
        public static string Item_car5_Wheel4 = "car5_Wheel4";
        // car5_Wheel5
        public static string Item_car5_Wheel5 = "car5_Wheel5";
        // car5_Wheel6
        public static string Item_car5_Wheel6 = "car5_Wheel6";
        // car5_Wheel7
        public static string Item_car5_Wheel7 = "car5_Wheel7";
        // car5_Wheel8
        public static string Item_car5_Wheel8 = "car5_Wheel8";
        // car5_Wheel9
        public static string Item_car5_Wheel9 = "car5_Wheel9";
        // car5_Wheel10
        public static string Item_car5_Wheel10 = "car5_Wheel10";
        // car6_Paint1
        public static string Item_car6_Paint1 = "car6_Paint1";
        // car6_Paint2
        public static string Item_car6_Paint2 = "car6_Paint2";
        // car6_Paint3
        public static string Item_car6_Paint3 = "car6_Paint3";
        // car6_Paint4
        public static string Item_car6_Paint4 = "car6_Paint4";
        // car6_Paint5
        public static string Item_car6_Paint5 = "car6_Paint5";
        // car6_Wheel1
        public static string Item_car6_Wheel1 = "car6_Wheel1";
        // car6_Wheel2
        public static string Item_car6_Wheel2 = "car6_Wheel2";
        // car6_Wheel3
        public static string Item_car6_Wheel3 = "car6_Wheel3";
        // car6_Wheel4
        public static string Item_car6_Wheel4 = "car6_Wheel4";
        // car6_Wheel5
        public static string Item_car6_Wheel5 = "car6_Wheel5";
        // car6_Wheel6
        public static string Item_car6_Wheel6 = "car6_Wheel6";
        // car6_Wheel7
        public static string Item_car6_Wheel7 = "car6_Wheel7";
        // car6_Wheel8
        public static string Item_car6_Wheel8 = "car6_Wheel8";
        // car6_Wheel9
        public static string Item_car6_Wheel9 = "car6_Wheel9";
        // car6_Wheel10
        public static string Item_car6_Wheel10 = "car6_Wheel10";
        // car7_Paint1
        public static string Item_car7_Paint1 = "car7_Paint1";
        // car7_Paint2
        public static string Item_car7_Paint2 = "car7_Paint2";
        // car7_Paint3
        public static string Item_car7_Paint3 = "car7_Paint3";
        // car7_Paint4
        public static string Item_car7_Paint4 = "car7_Paint4";
        // car7_Paint5
        public static string Item_car7_Paint5 = "car7_Paint5";
        // car7_Wheel1
        public static string Item_car7_Wheel1 = "car7_Wheel1";
        // car7_Wheel2
        public static string Item_car7_Wheel2 = "car7_Wheel2";
        // car7_Wheel3
        public static string Item_car7_Wheel3 = "car7_Wheel3";
        // car7_Wheel4
        public static string Item_car7_Wheel4 = "car7_Wheel4";
        // car7_Wheel5
        public static string Item_car7_Wheel5 = "car7_Wheel5";
        // car7_Wheel6
        public static string Item_car7_Wheel6 = "car7_Wheel6";
        // car7_Wheel7
        public static string Item_car7_Wheel7 = "car7_Wheel7";
        // car7_Wheel8
        public static string Item_car7_Wheel8 = "car7_Wheel8";
        // car7_Wheel9
        public static string Item_car7_Wheel9 = "car7_Wheel9";
        // car7_Wheel10
        public static string Item_car7_Wheel10 = "car7_Wheel10";
        #endregion // Item

        #region UserData
        // UserData
        public static string UserData_UserData = "UserData";
        #endregion // UserData

        #region Guns
        // gun1
        public static string Guns_gun1 = "gun1";
        // gun2
        public static string Guns_gun2 = "gun2";
        // gun3
        public static string Guns_gun3 = "gun3";
        // gun4
        public static string Guns_gun4 = "gun4";
        #endregion // Guns

        #region LevelUpdate
        // gun1_Power1
        public static string LevelUpdate_gun1_Power1 = "gun1_Power1";
        // gun1_Power2
        public static string LevelUpdate_gun1_Power2 = "gun1_Power2";
        // gun1_Power3
        public static string LevelUpdate_gun1_Power3 = "gun1_Power3";
        // gun1_Power4
        public static string LevelUpdate_gun1_Power4 = "gun1_Power4";
        // gun1_Power5
        public static string LevelUpdate_gun1_Power5 = "gun1_Power5";
        // gun1_Rate1
        public static string LevelUpdate_gun1_Rate1 = "gun1_Rate1";
        // gun1_Rate2
        public static string LevelUpdate_gun1_Rate2 = "gun1_Rate2";
        // gun1_Rate3
        public static string LevelUpdate_gun1_Rate3 = "gun1_Rate3";
        // gun1_Rate4
        public static string LevelUpdate_gun1_Rate4 = "gun1_Rate4";
        // gun1_Rate5
        public static string LevelUpdate_gun1_Rate5 = "gun1_Rate5";
        // gun1_maxBullet1
        public static string LevelUpdate_gun1_maxBullet1 = "gun1_maxBullet1";
        // gun1_maxBullet2
        public static string LevelUpdate_gun1_maxBullet2 = "gun1_maxBullet2";
        // gun1_maxBullet3
        public static string LevelUpdate_gun1_maxBullet3 = "gun1_maxBullet3";
        // gun1_maxBullet4
        public static string LevelUpdate_gun1_maxBullet4 = "gun1_maxBullet4";
        // gun1_maxBullet5
        public static string LevelUpdate_gun1_maxBullet5 = "gun1_maxBullet5";
        // gun2_Power1
        public static string LevelUpdate_gun2_Power1 = "gun2_Power1";
        // gun2_Power2
        public static string LevelUpdate_gun2_Power2 = "gun2_Power2";
        // gun2_Power3
        public static string LevelUpdate_gun2_Power3 = "gun2_Power3";
        // gun2_Power4
        public static string LevelUpdate_gun2_Power4 = "gun2_Power4";
        // gun2_Power5
        public static string LevelUpdate_gun2_Power5 = "gun2_Power5";
        // gun2_Rate1
        public static string LevelUpdate_gun2_Rate1 = "gun2_Rate1";
        // gun2_Rate2
        public static string LevelUpdate_gun2_Rate2 = "gun2_Rate2";
        // gun2_Rate3
        public static string LevelUpdate_gun2_Rate3 = "gun2_Rate3";
        // gun2_Rate4
        public static string LevelUpdate_gun2_Rate4 = "gun2_Rate4";
        // gun2_Rate5
        public static string LevelUpdate_gun2_Rate5 = "gun2_Rate5";
        // gun2_maxBullet1
        public static string LevelUpdate_gun2_maxBullet1 = "gun2_maxBullet1";
        // gun2_maxBullet2
        public static string LevelUpdate_gun2_maxBullet2 = "gun2_maxBullet2";
        // gun2_maxBullet3
        public static string LevelUpdate_gun2_maxBullet3 = "gun2_maxBullet3";
        // gun2_maxBullet4
        public static string LevelUpdate_gun2_maxBullet4 = "gun2_maxBullet4";
        // gun2_maxBullet5
        public static string LevelUpdate_gun2_maxBullet5 = "gun2_maxBullet5";
        // gun3_Power1
        public static string LevelUpdate_gun3_Power1 = "gun3_Power1";
        // gun3_Power2
        public static string LevelUpdate_gun3_Power2 = "gun3_Power2";
        // gun3_Power3
        public static string LevelUpdate_gun3_Power3 = "gun3_Power3";
        // gun3_Power4
        public static string LevelUpdate_gun3_Power4 = "gun3_Power4";
        // gun3_Power5
        public static string LevelUpdate_gun3_Power5 = "gun3_Power5";
        // gun3_Rate1
        public static string LevelUpdate_gun3_Rate1 = "gun3_Rate1";
        // gun3_Rate2
        public static string LevelUpdate_gun3_Rate2 = "gun3_Rate2";
        // gun3_Rate3
        public static string LevelUpdate_gun3_Rate3 = "gun3_Rate3";
        // gun3_Rate4
        public static string LevelUpdate_gun3_Rate4 = "gun3_Rate4";
        // gun3_Rate5
        public static string LevelUpdate_gun3_Rate5 = "gun3_Rate5";
        // gun3_maxBullet1
        public static string LevelUpdate_gun3_maxBullet1 = "gun3_maxBullet1";
        // gun3_maxBullet2
        public static string LevelUpdate_gun3_maxBullet2 = "gun3_maxBullet2";
        // gun3_maxBullet3
        public static string LevelUpdate_gun3_maxBullet3 = "gun3_maxBullet3";
        // gun3_maxBullet4
        public static string LevelUpdate_gun3_maxBullet4 = "gun3_maxBullet4";
        // gun3_maxBullet5
        public static string LevelUpdate_gun3_maxBullet5 = "gun3_maxBullet5";
        // gun4_Power1
        public static string LevelUpdate_gun4_Power1 = "gun4_Power1";
        // gun4_Power2
        public static string LevelUpdate_gun4_Power2 = "gun4_Power2";
        // gun4_Power3
        public static string LevelUpdate_gun4_Power3 = "gun4_Power3";
        // gun4_Power4
        public static string LevelUpdate_gun4_Power4 = "gun4_Power4";
        // gun4_Power5
        public static string LevelUpdate_gun4_Power5 = "gun4_Power5";
        // gun4_Rate1
        public static string LevelUpdate_gun4_Rate1 = "gun4_Rate1";
        // gun4_Rate2
        public static string LevelUpdate_gun4_Rate2 = "gun4_Rate2";
        // gun4_Rate3
        public static string LevelUpdate_gun4_Rate3 = "gun4_Rate3";
        // gun4_Rate4
        public static string LevelUpdate_gun4_Rate4 = "gun4_Rate4";
        // gun4_Rate5
        public static string LevelUpdate_gun4_Rate5 = "gun4_Rate5";
        // gun4_maxBullet1
        public static string LevelUpdate_gun4_maxBullet1 = "gun4_maxBullet1";
        // gun4_maxBullet2
        public static string LevelUpdate_gun4_maxBullet2 = "gun4_maxBullet2";
        // gun4_maxBullet3
        public static string LevelUpdate_gun4_maxBullet3 = "gun4_maxBullet3";
        // gun4_maxBullet4
        public static string LevelUpdate_gun4_maxBullet4 = "gun4_maxBullet4";
        // gun4_maxBullet5
        public static string LevelUpdate_gun4_maxBullet5 = "gun4_maxBullet5";
        // man1_Power1
        public static string LevelUpdate_man1_Power1 = "man1_Power1";
        // man1_Power2
        public static string LevelUpdate_man1_Power2 = "man1_Power2";
        // man1_Power3
        public static string LevelUpdate_man1_Power3 = "man1_Power3";
        // man1_Power4
        public static string LevelUpdate_man1_Power4 = "man1_Power4";
        // man1_Power5
        public static string LevelUpdate_man1_Power5 = "man1_Power5";
        // man1_hp1
        public static string LevelUpdate_man1_hp1 = "man1_hp1";
        // man1_hp2
        public static string LevelUpdate_man1_hp2 = "man1_hp2";
        // man1_hp3
        public static string LevelUpdate_man1_hp3 = "man1_hp3";
        // man1_hp4
        public static string LevelUpdate_man1_hp4 = "man1_hp4";
        // man1_hp5
        public static string LevelUpdate_man1_hp5 = "man1_hp5";
        // man1_Speed1
        public static string LevelUpdate_man1_Speed1 = "man1_Speed1";
        // man1_Speed2
        public static string LevelUpdate_man1_Speed2 = "man1_Speed2";
        // man1_Speed3
        public static string LevelUpdate_man1_Speed3 = "man1_Speed3";
        // man1_Speed4
        public static string LevelUpdate_man1_Speed4 = "man1_Speed4";
        // man1_Speed5
        public static string LevelUpdate_man1_Speed5 = "man1_Speed5";
        // man2_Power1
        public static string LevelUpdate_man2_Power1 = "man2_Power1";
        // man2_Power2
        public static string LevelUpdate_man2_Power2 = "man2_Power2";
        // man2_Power3
        public static string LevelUpdate_man2_Power3 = "man2_Power3";
        // man2_Power4
        public static string LevelUpdate_man2_Power4 = "man2_Power4";
        // man2_Power5
        public static string LevelUpdate_man2_Power5 = "man2_Power5";
        // man2_hp1
        public static string LevelUpdate_man2_hp1 = "man2_hp1";
        // man2_hp2
        public static string LevelUpdate_man2_hp2 = "man2_hp2";
        // man2_hp3
        public static string LevelUpdate_man2_hp3 = "man2_hp3";
        // man2_hp4
        public static string LevelUpdate_man2_hp4 = "man2_hp4";
        // man2_hp5
        public static string LevelUpdate_man2_hp5 = "man2_hp5";
        // man2_Speed1
        public static string LevelUpdate_man2_Speed1 = "man2_Speed1";
        // man2_Speed2
        public static string LevelUpdate_man2_Speed2 = "man2_Speed2";
        // man2_Speed3
        public static string LevelUpdate_man2_Speed3 = "man2_Speed3";
        // man2_Speed4
        public static string LevelUpdate_man2_Speed4 = "man2_Speed4";
        // man2_Speed5
        public static string LevelUpdate_man2_Speed5 = "man2_Speed5";
        // man3_Power1
        public static string LevelUpdate_man3_Power1 = "man3_Power1";
        // man3_Power2
        public static string LevelUpdate_man3_Power2 = "man3_Power2";
        // man3_Power3
        public static string LevelUpdate_man3_Power3 = "man3_Power3";
        // man3_Power4
        public static string LevelUpdate_man3_Power4 = "man3_Power4";
        // man3_Power5
        public static string LevelUpdate_man3_Power5 = "man3_Power5";
        // man3_hp1
        public static string LevelUpdate_man3_hp1 = "man3_hp1";
        // man3_hp2
        public static string LevelUpdate_man3_hp2 = "man3_hp2";
        // man3_hp3
        public static string LevelUpdate_man3_hp3 = "man3_hp3";
        // man3_hp4
        public static string LevelUpdate_man3_hp4 = "man3_hp4";
        // man3_hp5
        public static string LevelUpdate_man3_hp5 = "man3_hp5";
        // man3_Speed1
        public static string LevelUpdate_man3_Speed1 = "man3_Speed1";
        // man3_Speed2
        public static string LevelUpdate_man3_Speed2 = "man3_Speed2";
        // man3_Speed3
        public static string LevelUpdate_man3_Speed3 = "man3_Speed3";
        // man3_Speed4
        public static string LevelUpdate_man3_Speed4 = "man3_Speed4";
        // man3_Speed5
        public static string LevelUpdate_man3_Speed5 = "man3_Speed5";
        // man4_Power1
        public static string LevelUpdate_man4_Power1 = "man4_Power1";
        // man4_Power2
        public static string LevelUpdate_man4_Power2 = "man4_Power2";
        // man4_Power3
        public static string LevelUpdate_man4_Power3 = "man4_Power3";
        // man4_Power4
        public static string LevelUpdate_man4_Power4 = "man4_Power4";
        // man4_Power5
        public static string LevelUpdate_man4_Power5 = "man4_Power5";
        // man4_hp1
        public static string LevelUpdate_man4_hp1 = "man4_hp1";
        // man4_hp2
        public static string LevelUpdate_man4_hp2 = "man4_hp2";
        // man4_hp3
        public static string LevelUpdate_man4_hp3 = "man4_hp3";
        // man4_hp4
        public static string LevelUpdate_man4_hp4 = "man4_hp4";
        // man4_hp5
        public static string LevelUpdate_man4_hp5 = "man4_hp5";
        // man4_Speed1
        public static string LevelUpdate_man4_Speed1 = "man4_Speed1";
        // man4_Speed2
        public static string LevelUpdate_man4_Speed2 = "man4_Speed2";
        // man4_Speed3
        public static string LevelUpdate_man4_Speed3 = "man4_Speed3";
        // man4_Speed4
        public static string LevelUpdate_man4_Speed4 = "man4_Speed4";
        // man4_Speed5
        public static string LevelUpdate_man4_Speed5 = "man4_Speed5";
        #endregion // LevelUpdate

        #region Character
        // man1
        public static string Character_man1 = "man1";
        // man2
        public static string Character_man2 = "man2";
        // man3
        public static string Character_man3 = "man3";
        // man4
        public static string Character_man4 = "man4";
        #endregion // Character

        #region TalkInfoData
        // Level1000_Event1_1
        public static string TalkInfoData_Level1000_Event1_1 = "Level1000_Event1_1";
        // Level1000_Event2_1
        public static string TalkInfoData_Level1000_Event2_1 = "Level1000_Event2_1";
        // Level1000_Event3_1
        public static string TalkInfoData_Level1000_Event3_1 = "Level1000_Event3_1";
        // Level1000_Event4_1
        public static string TalkInfoData_Level1000_Event4_1 = "Level1000_Event4_1";
        // Level1000_Event5_1
        public static string TalkInfoData_Level1000_Event5_1 = "Level1000_Event5_1";
        // Level1000_Event6_1
        public static string TalkInfoData_Level1000_Event6_1 = "Level1000_Event6_1";
        // Level1000_Event7_1
        public static string TalkInfoData_Level1000_Event7_1 = "Level1000_Event7_1";
        // Level1000_Event8_1
        public static string TalkInfoData_Level1000_Event8_1 = "Level1000_Event8_1";
        // Level1000_Event9_1
        public static string TalkInfoData_Level1000_Event9_1 = "Level1000_Event9_1";
        // Level1_Event1_1
        public static string TalkInfoData_Level1_Event1_1 = "Level1_Event1_1";
        // Level1_Event2_1
        public static string TalkInfoData_Level1_Event2_1 = "Level1_Event2_1";
        // Level1_Event3_1
        public static string TalkInfoData_Level1_Event3_1 = "Level1_Event3_1";
        // Level1_Mission_1
        public static string TalkInfoData_Level1_Mission_1 = "Level1_Mission_1";
        // Level1_Event4_1
        public static string TalkInfoData_Level1_Event4_1 = "Level1_Event4_1";
        // Level1_Event4_2
        public static string TalkInfoData_Level1_Event4_2 = "Level1_Event4_2";
        // Level1_Mission_2
        public static string TalkInfoData_Level1_Mission_2 = "Level1_Mission_2";
        // Level1_Event5_1
        public static string TalkInfoData_Level1_Event5_1 = "Level1_Event5_1";
        // Level1_Event5_2
        public static string TalkInfoData_Level1_Event5_2 = "Level1_Event5_2";
        // Level2_Event1_1
        public static string TalkInfoData_Level2_Event1_1 = "Level2_Event1_1";
        // Level2_Event1_2
        public static string TalkInfoData_Level2_Event1_2 = "Level2_Event1_2";
        // Level2_Mission_1
        public static string TalkInfoData_Level2_Mission_1 = "Level2_Mission_1";
        // Level2_Event2_1
        public static string TalkInfoData_Level2_Event2_1 = "Level2_Event2_1";
        // Level2_Event2_2
        public static string TalkInfoData_Level2_Event2_2 = "Level2_Event2_2";
        // Level2_Mission_2
        public static string TalkInfoData_Level2_Mission_2 = "Level2_Mission_2";
        // Level2_Mission_3
        public static string TalkInfoData_Level2_Mission_3 = "Level2_Mission_3";
        // Level2_Event3_1
        public static string TalkInfoData_Level2_Event3_1 = "Level2_Event3_1";
        // Level2_Mission_4
        public static string TalkInfoData_Level2_Mission_4 = "Level2_Mission_4";
        // Level2_Event4_1
        public static string TalkInfoData_Level2_Event4_1 = "Level2_Event4_1";
        // Level2_Mission_5
        public static string TalkInfoData_Level2_Mission_5 = "Level2_Mission_5";
        // Level2_Mission_6
        public static string TalkInfoData_Level2_Mission_6 = "Level2_Mission_6";
        // Level2_Event5_1
        public static string TalkInfoData_Level2_Event5_1 = "Level2_Event5_1";
        // Level3_Event1_1
        public static string TalkInfoData_Level3_Event1_1 = "Level3_Event1_1";
        // Level3_Event1_2
        public static string TalkInfoData_Level3_Event1_2 = "Level3_Event1_2";
        // Level3_Mission_1
        public static string TalkInfoData_Level3_Mission_1 = "Level3_Mission_1";
        // Level3_Event2_1
        public static string TalkInfoData_Level3_Event2_1 = "Level3_Event2_1";
        // Level3_Mission_2
        public static string TalkInfoData_Level3_Mission_2 = "Level3_Mission_2";
        // Level3_Event3_1
        public static string TalkInfoData_Level3_Event3_1 = "Level3_Event3_1";
        // Level3_Event3_2
        public static string TalkInfoData_Level3_Event3_2 = "Level3_Event3_2";
        // Level3_Mission_3
        public static string TalkInfoData_Level3_Mission_3 = "Level3_Mission_3";
        // Level3_Event4_1
        public static string TalkInfoData_Level3_Event4_1 = "Level3_Event4_1";
        // Level3_Event4_2
        public static string TalkInfoData_Level3_Event4_2 = "Level3_Event4_2";
        // Level4_Event1_1
        public static string TalkInfoData_Level4_Event1_1 = "Level4_Event1_1";
        // Level4_Event1_2
        public static string TalkInfoData_Level4_Event1_2 = "Level4_Event1_2";
        // Level4_Mission_1
        public static string TalkInfoData_Level4_Mission_1 = "Level4_Mission_1";
        // Level4_Mission_2
        public static string TalkInfoData_Level4_Mission_2 = "Level4_Mission_2";
        // Level4_Event2_1
        public static string TalkInfoData_Level4_Event2_1 = "Level4_Event2_1";
        // Level4_Event2_2
        public static string TalkInfoData_Level4_Event2_2 = "Level4_Event2_2";
        // Level4_Mission_3
        public static string TalkInfoData_Level4_Mission_3 = "Level4_Mission_3";
        // Level4_Event3_1
        public static string TalkInfoData_Level4_Event3_1 = "Level4_Event3_1";
        // Level4_Mission_4
        public static string TalkInfoData_Level4_Mission_4 = "Level4_Mission_4";
        // Level4_Mission_5
        public static string TalkInfoData_Level4_Mission_5 = "Level4_Mission_5";
        // Level4_Event4_1
        public static string TalkInfoData_Level4_Event4_1 = "Level4_Event4_1";
        // Level4_Mission_6
        public static string TalkInfoData_Level4_Mission_6 = "Level4_Mission_6";
        // Level4_Event5_1
        public static string TalkInfoData_Level4_Event5_1 = "Level4_Event5_1";
        // Level4_Event5_2
        public static string TalkInfoData_Level4_Event5_2 = "Level4_Event5_2";
        // Level4_Event5_3
        public static string TalkInfoData_Level4_Event5_3 = "Level4_Event5_3";
        // Level4_Event5_4
        public static string TalkInfoData_Level4_Event5_4 = "Level4_Event5_4";
        // Level4_Mission_7
        public static string TalkInfoData_Level4_Mission_7 = "Level4_Mission_7";
        // Level5_Event1_1
        public static string TalkInfoData_Level5_Event1_1 = "Level5_Event1_1";
        // Level5_Event1_2
        public static string TalkInfoData_Level5_Event1_2 = "Level5_Event1_2";
        // Level5_Event1_3
        public static string TalkInfoData_Level5_Event1_3 = "Level5_Event1_3";
        // Level5_Event1_4
        public static string TalkInfoData_Level5_Event1_4 = "Level5_Event1_4";
        // Level5_Event1_5
        public static string TalkInfoData_Level5_Event1_5 = "Level5_Event1_5";
        // Level5_Mission_1
        public static string TalkInfoData_Level5_Mission_1 = "Level5_Mission_1";
        // Level5_Event2_1
        public static string TalkInfoData_Level5_Event2_1 = "Level5_Event2_1";
        // Level5_Event2_2
        public static string TalkInfoData_Level5_Event2_2 = "Level5_Event2_2";
        // Level5_Event2_3
        public static string TalkInfoData_Level5_Event2_3 = "Level5_Event2_3";
        // Level5_Mission_2
        public static string TalkInfoData_Level5_Mission_2 = "Level5_Mission_2";
        // Level5_Event3_1
        public static string TalkInfoData_Level5_Event3_1 = "Level5_Event3_1";
        // Level5_Mission_3
        public static string TalkInfoData_Level5_Mission_3 = "Level5_Mission_3";
        // Level5_Event4_1
        public static string TalkInfoData_Level5_Event4_1 = "Level5_Event4_1";
        // Level5_Event4_2
        public static string TalkInfoData_Level5_Event4_2 = "Level5_Event4_2";
        // Level6_Event1_1
        public static string TalkInfoData_Level6_Event1_1 = "Level6_Event1_1";
        // Level6_Mission_1
        public static string TalkInfoData_Level6_Mission_1 = "Level6_Mission_1";
        // Level6_Event2_1
        public static string TalkInfoData_Level6_Event2_1 = "Level6_Event2_1";
        // Level6_Event2_2
        public static string TalkInfoData_Level6_Event2_2 = "Level6_Event2_2";
        // Level6_Event2_3
        public static string TalkInfoData_Level6_Event2_3 = "Level6_Event2_3";
        // Level6_Event2_4
        public static string TalkInfoData_Level6_Event2_4 = "Level6_Event2_4";
        // Level6_Event2_5
        public static string TalkInfoData_Level6_Event2_5 = "Level6_Event2_5";
        // Level6_Event2_6
        public static string TalkInfoData_Level6_Event2_6 = "Level6_Event2_6";
        // Level6_Event2_7
        public static string TalkInfoData_Level6_Event2_7 = "Level6_Event2_7";
        // Level6_Mission_2
        public static string TalkInfoData_Level6_Mission_2 = "Level6_Mission_2";
        // Level6_Event3_1
        public static string TalkInfoData_Level6_Event3_1 = "Level6_Event3_1";
        // Level6_Event3_2
        public static string TalkInfoData_Level6_Event3_2 = "Level6_Event3_2";
        // Level6_Event3_3
        public static string TalkInfoData_Level6_Event3_3 = "Level6_Event3_3";
        // Level6_Event3_4
        public static string TalkInfoData_Level6_Event3_4 = "Level6_Event3_4";
        // Level6_Event3_5
        public static string TalkInfoData_Level6_Event3_5 = "Level6_Event3_5";
        // Level6_Event3_6
        public static string TalkInfoData_Level6_Event3_6 = "Level6_Event3_6";
        // Level6_Mission_3
        public static string TalkInfoData_Level6_Mission_3 = "Level6_Mission_3";
        // Level6_Event4_1
        public static string TalkInfoData_Level6_Event4_1 = "Level6_Event4_1";
        // Level6_Event4_2
        public static string TalkInfoData_Level6_Event4_2 = "Level6_Event4_2";
        // Level6_Event4_3
        public static string TalkInfoData_Level6_Event4_3 = "Level6_Event4_3";
        // Level6_Mission_4
        public static string TalkInfoData_Level6_Mission_4 = "Level6_Mission_4";
        // Level6_Event5_1
        public static string TalkInfoData_Level6_Event5_1 = "Level6_Event5_1";
        // Level6_Event5_2
        public static string TalkInfoData_Level6_Event5_2 = "Level6_Event5_2";
        // Level6_Event5_3
        public static string TalkInfoData_Level6_Event5_3 = "Level6_Event5_3";
        // Level6_Event5_4
        public static string TalkInfoData_Level6_Event5_4 = "Level6_Event5_4";
        // Level6_Mission_5
        public static string TalkInfoData_Level6_Mission_5 = "Level6_Mission_5";
        // Level6_Event6_1
        public static string TalkInfoData_Level6_Event6_1 = "Level6_Event6_1";
        // Level6_Event6_2
        public static string TalkInfoData_Level6_Event6_2 = "Level6_Event6_2";
        // Level7_Event1_1
        public static string TalkInfoData_Level7_Event1_1 = "Level7_Event1_1";
        // Level7_Mission_1
        public static string TalkInfoData_Level7_Mission_1 = "Level7_Mission_1";
        // Level7_Mission_2
        public static string TalkInfoData_Level7_Mission_2 = "Level7_Mission_2";
        // Level7_Event2_1
        public static string TalkInfoData_Level7_Event2_1 = "Level7_Event2_1";
        // Level7_Event2_2
        public static string TalkInfoData_Level7_Event2_2 = "Level7_Event2_2";
        // Level7_Event2_3
        public static string TalkInfoData_Level7_Event2_3 = "Level7_Event2_3";
        // Level7_Mission_3
        public static string TalkInfoData_Level7_Mission_3 = "Level7_Mission_3";
        // Level7_Event3_1
        public static string TalkInfoData_Level7_Event3_1 = "Level7_Event3_1";
        // Level7_Mission_4
        public static string TalkInfoData_Level7_Mission_4 = "Level7_Mission_4";
        // Level7_Event4_1
        public static string TalkInfoData_Level7_Event4_1 = "Level7_Event4_1";
        // Level7_Event4_2
        public static string TalkInfoData_Level7_Event4_2 = "Level7_Event4_2";
        // Level7_Event4_3
        public static string TalkInfoData_Level7_Event4_3 = "Level7_Event4_3";
        // Level7_Mission_5
        public static string TalkInfoData_Level7_Mission_5 = "Level7_Mission_5";
        // Level7_Mission_6
        public static string TalkInfoData_Level7_Mission_6 = "Level7_Mission_6";
        // Level7_Mission_7
        public static string TalkInfoData_Level7_Mission_7 = "Level7_Mission_7";
        // Level7_Event6_1
        public static string TalkInfoData_Level7_Event6_1 = "Level7_Event6_1";
        // Level7_Event6_2
        public static string TalkInfoData_Level7_Event6_2 = "Level7_Event6_2";
        // Level8_Event1_1
        public static string TalkInfoData_Level8_Event1_1 = "Level8_Event1_1";
        // Level8_Event1_2
        public static string TalkInfoData_Level8_Event1_2 = "Level8_Event1_2";
        // Level8_Event1_3
        public static string TalkInfoData_Level8_Event1_3 = "Level8_Event1_3";
        // Level8_Event1_4
        public static string TalkInfoData_Level8_Event1_4 = "Level8_Event1_4";
        // Level8_Mission_1
        public static string TalkInfoData_Level8_Mission_1 = "Level8_Mission_1";
        // Level8_Mission_2
        public static string TalkInfoData_Level8_Mission_2 = "Level8_Mission_2";
        // Level8_Event2_1
        public static string TalkInfoData_Level8_Event2_1 = "Level8_Event2_1";
        // Level8_Event2_2
        public static string TalkInfoData_Level8_Event2_2 = "Level8_Event2_2";
        // Level8_Mission_3
        public static string TalkInfoData_Level8_Mission_3 = "Level8_Mission_3";
        // Level8_Event3_1
        public static string TalkInfoData_Level8_Event3_1 = "Level8_Event3_1";
        // Level8_Event3_2
        public static string TalkInfoData_Level8_Event3_2 = "Level8_Event3_2";
        // Level8_Event3_3
        public static string TalkInfoData_Level8_Event3_3 = "Level8_Event3_3";
        // Level8_Mission_4
        public static string TalkInfoData_Level8_Mission_4 = "Level8_Mission_4";
        // Level8_Event4_1
        public static string TalkInfoData_Level8_Event4_1 = "Level8_Event4_1";
        // Level8_Event4_2
        public static string TalkInfoData_Level8_Event4_2 = "Level8_Event4_2";
        // Level9_Event1_1
        public static string TalkInfoData_Level9_Event1_1 = "Level9_Event1_1";
        // Level9_Event1_2
        public static string TalkInfoData_Level9_Event1_2 = "Level9_Event1_2";
        // Level9_Mission_1
        public static string TalkInfoData_Level9_Mission_1 = "Level9_Mission_1";
        // Level9_Event2_1
        public static string TalkInfoData_Level9_Event2_1 = "Level9_Event2_1";
        // Level9_Event2_2
        public static string TalkInfoData_Level9_Event2_2 = "Level9_Event2_2";
        // Level9_Event2_3
        public static string TalkInfoData_Level9_Event2_3 = "Level9_Event2_3";
        // Level9_Event2_4
        public static string TalkInfoData_Level9_Event2_4 = "Level9_Event2_4";
        // Level9_Mission_2
        public static string TalkInfoData_Level9_Mission_2 = "Level9_Mission_2";
        // Level9_Mission_3
        public static string TalkInfoData_Level9_Mission_3 = "Level9_Mission_3";
        // Level9_Event3_1
        public static string TalkInfoData_Level9_Event3_1 = "Level9_Event3_1";
        // Level9_Event3_2
        public static string TalkInfoData_Level9_Event3_2 = "Level9_Event3_2";
        // Level9_Mission_4
        public static string TalkInfoData_Level9_Mission_4 = "Level9_Mission_4";
        // Level9_Mission_5
        public static string TalkInfoData_Level9_Mission_5 = "Level9_Mission_5";
        // Level9_Mission_6
        public static string TalkInfoData_Level9_Mission_6 = "Level9_Mission_6";
        // Level9_Event4_1
        public static string TalkInfoData_Level9_Event4_1 = "Level9_Event4_1";
        // Level9_Event4_2
        public static string TalkInfoData_Level9_Event4_2 = "Level9_Event4_2";
        // Level9_Event4_3
        public static string TalkInfoData_Level9_Event4_3 = "Level9_Event4_3";
        // Level10_Event1_1
        public static string TalkInfoData_Level10_Event1_1 = "Level10_Event1_1";
        // Level10_Event1_2
        public static string TalkInfoData_Level10_Event1_2 = "Level10_Event1_2";
        // Level10_Mission_1
        public static string TalkInfoData_Level10_Mission_1 = "Level10_Mission_1";
        // Level10_Event2_1
        public static string TalkInfoData_Level10_Event2_1 = "Level10_Event2_1";
        // Level10_Event2_2
        public static string TalkInfoData_Level10_Event2_2 = "Level10_Event2_2";
        // Level10_Mission_2
        public static string TalkInfoData_Level10_Mission_2 = "Level10_Mission_2";
        // Level10_Event3_1
        public static string TalkInfoData_Level10_Event3_1 = "Level10_Event3_1";
        // Level10_Event3_2
        public static string TalkInfoData_Level10_Event3_2 = "Level10_Event3_2";
        // Level10_Event3_3
        public static string TalkInfoData_Level10_Event3_3 = "Level10_Event3_3";
        // Level10_Mission_3
        public static string TalkInfoData_Level10_Mission_3 = "Level10_Mission_3";
        // Level10_Event4_1
        public static string TalkInfoData_Level10_Event4_1 = "Level10_Event4_1";
        // Level11_Event1_1
        public static string TalkInfoData_Level11_Event1_1 = "Level11_Event1_1";
        // Level11_Event1_2
        public static string TalkInfoData_Level11_Event1_2 = "Level11_Event1_2";
        // Level11_Event1_3
        public static string TalkInfoData_Level11_Event1_3 = "Level11_Event1_3";
        // Level11_Mission_1
        public static string TalkInfoData_Level11_Mission_1 = "Level11_Mission_1";
        // Level11_Event2_1
        public static string TalkInfoData_Level11_Event2_1 = "Level11_Event2_1";
        // Level11_Event2_2
        public static string TalkInfoData_Level11_Event2_2 = "Level11_Event2_2";
        // Level11_Event2_3
        public static string TalkInfoData_Level11_Event2_3 = "Level11_Event2_3";
        // Level11_Mission_2
        public static string TalkInfoData_Level11_Mission_2 = "Level11_Mission_2";
        // Level11_Mission_3
        public static string TalkInfoData_Level11_Mission_3 = "Level11_Mission_3";
        // Level11_Mission_4
        public static string TalkInfoData_Level11_Mission_4 = "Level11_Mission_4";
        // Level11_Mission_5
        public static string TalkInfoData_Level11_Mission_5 = "Level11_Mission_5";
        // Level11_Event3_1
        public static string TalkInfoData_Level11_Event3_1 = "Level11_Event3_1";
        // Level11_Event3_2
        public static string TalkInfoData_Level11_Event3_2 = "Level11_Event3_2";
        // Level11_Event3_3
        public static string TalkInfoData_Level11_Event3_3 = "Level11_Event3_3";
        // Level11_Mission_6
        public static string TalkInfoData_Level11_Mission_6 = "Level11_Mission_6";
        // Level11_Mission_7
        public static string TalkInfoData_Level11_Mission_7 = "Level11_Mission_7";
        // Level11_Mission_8
        public static string TalkInfoData_Level11_Mission_8 = "Level11_Mission_8";
        // Level11_Event4_1
        public static string TalkInfoData_Level11_Event4_1 = "Level11_Event4_1";
        // Level11_Event4_2
        public static string TalkInfoData_Level11_Event4_2 = "Level11_Event4_2";
        // Level11_Event4_3
        public static string TalkInfoData_Level11_Event4_3 = "Level11_Event4_3";
        // Level12_Event1_1
        public static string TalkInfoData_Level12_Event1_1 = "Level12_Event1_1";
        // Level12_Event1_2
        public static string TalkInfoData_Level12_Event1_2 = "Level12_Event1_2";
        // Level12_Event1_3
        public static string TalkInfoData_Level12_Event1_3 = "Level12_Event1_3";
        // Level12_Event1_4
        public static string TalkInfoData_Level12_Event1_4 = "Level12_Event1_4";
        // Level12_Mission_1
        public static string TalkInfoData_Level12_Mission_1 = "Level12_Mission_1";
        // Level12_Event2_1
        public static string TalkInfoData_Level12_Event2_1 = "Level12_Event2_1";
        // Level12_Mission_2
        public static string TalkInfoData_Level12_Mission_2 = "Level12_Mission_2";
        // Level12_Event3_1
        public static string TalkInfoData_Level12_Event3_1 = "Level12_Event3_1";
        // Level12_Mission_3
        public static string TalkInfoData_Level12_Mission_3 = "Level12_Mission_3";
        // Level12_Event4_1
        public static string TalkInfoData_Level12_Event4_1 = "Level12_Event4_1";
        // Level13_Event1_1
        public static string TalkInfoData_Level13_Event1_1 = "Level13_Event1_1";
        // Level13_Event1_2
        public static string TalkInfoData_Level13_Event1_2 = "Level13_Event1_2";
        // Level13_Event1_3
        public static string TalkInfoData_Level13_Event1_3 = "Level13_Event1_3";
        // Level13_Mission_1
        public static string TalkInfoData_Level13_Mission_1 = "Level13_Mission_1";
        // Level13_Event2_1
        public static string TalkInfoData_Level13_Event2_1 = "Level13_Event2_1";
        // Level13_Event2_2
        public static string TalkInfoData_Level13_Event2_2 = "Level13_Event2_2";
        // Level13_Mission_2
        public static string TalkInfoData_Level13_Mission_2 = "Level13_Mission_2";
        // Level13_Event3_1
        public static string TalkInfoData_Level13_Event3_1 = "Level13_Event3_1";
        // Level13_Mission_3
        public static string TalkInfoData_Level13_Mission_3 = "Level13_Mission_3";
        // Level13_Mission_4
        public static string TalkInfoData_Level13_Mission_4 = "Level13_Mission_4";
        // Level13_Mission_5
        public static string TalkInfoData_Level13_Mission_5 = "Level13_Mission_5";
        // Level13_Event4_1
        public static string TalkInfoData_Level13_Event4_1 = "Level13_Event4_1";
        // Level13_Mission_6
        public static string TalkInfoData_Level13_Mission_6 = "Level13_Mission_6";
        // Level14_Event1_1
        public static string TalkInfoData_Level14_Event1_1 = "Level14_Event1_1";
        // Level14_Event1_2
        public static string TalkInfoData_Level14_Event1_2 = "Level14_Event1_2";
        // Level14_Event1_3
        public static string TalkInfoData_Level14_Event1_3 = "Level14_Event1_3";
        // Level14_Event1_4
        public static string TalkInfoData_Level14_Event1_4 = "Level14_Event1_4";
        // Level14_Mission_1
        public static string TalkInfoData_Level14_Mission_1 = "Level14_Mission_1";
        // Level14_Mission_2
        public static string TalkInfoData_Level14_Mission_2 = "Level14_Mission_2";
        // Level14_Event2_1
        public static string TalkInfoData_Level14_Event2_1 = "Level14_Event2_1";
        // Level14_Event2_2
        public static string TalkInfoData_Level14_Event2_2 = "Level14_Event2_2";
        // Level14_Mission_3
        public static string TalkInfoData_Level14_Mission_3 = "Level14_Mission_3";
        // Level14_Mission_4
        public static string TalkInfoData_Level14_Mission_4 = "Level14_Mission_4";
        // Level14_Event3_1
        public static string TalkInfoData_Level14_Event3_1 = "Level14_Event3_1";
        // Level14_Mission_5
        public static string TalkInfoData_Level14_Mission_5 = "Level14_Mission_5";
        // Level14_Event4_1
        public static string TalkInfoData_Level14_Event4_1 = "Level14_Event4_1";
        // Level14_Event4_2
        public static string TalkInfoData_Level14_Event4_2 = "Level14_Event4_2";
        // Level14_Event4_3
        public static string TalkInfoData_Level14_Event4_3 = "Level14_Event4_3";
        // Level14_Mission_6
        public static string TalkInfoData_Level14_Mission_6 = "Level14_Mission_6";
        // Level14_Mission_7
        public static string TalkInfoData_Level14_Mission_7 = "Level14_Mission_7";
        // Level14_Mission_8
        public static string TalkInfoData_Level14_Mission_8 = "Level14_Mission_8";
        // Level14_Event5_1
        public static string TalkInfoData_Level14_Event5_1 = "Level14_Event5_1";
        // Level14_Event5_2
        public static string TalkInfoData_Level14_Event5_2 = "Level14_Event5_2";
        // Level14_Event5_3
        public static string TalkInfoData_Level14_Event5_3 = "Level14_Event5_3";
        // Level14_Event5_4
        public static string TalkInfoData_Level14_Event5_4 = "Level14_Event5_4";
        // Level14_Mission_9
        public static string TalkInfoData_Level14_Mission_9 = "Level14_Mission_9";
        // Level14_Mission_10
        public static string TalkInfoData_Level14_Mission_10 = "Level14_Mission_10";
        // Level14_Mission_11
        public static string TalkInfoData_Level14_Mission_11 = "Level14_Mission_11";
        // Level14_Event6_1
        public static string TalkInfoData_Level14_Event6_1 = "Level14_Event6_1";
        // Level15_Event1_1
        public static string TalkInfoData_Level15_Event1_1 = "Level15_Event1_1";
        // Level15_Event1_2
        public static string TalkInfoData_Level15_Event1_2 = "Level15_Event1_2";
        // Level15_Event1_3
        public static string TalkInfoData_Level15_Event1_3 = "Level15_Event1_3";
        // Level15_Mission_1
        public static string TalkInfoData_Level15_Mission_1 = "Level15_Mission_1";
        // Level15_Event2_1
        public static string TalkInfoData_Level15_Event2_1 = "Level15_Event2_1";
        // Level15_Event2_2
        public static string TalkInfoData_Level15_Event2_2 = "Level15_Event2_2";
        // Level15_Event2_3
        public static string TalkInfoData_Level15_Event2_3 = "Level15_Event2_3";
        // Level15_Event2_4
        public static string TalkInfoData_Level15_Event2_4 = "Level15_Event2_4";
        // Level15_Event2_5
        public static string TalkInfoData_Level15_Event2_5 = "Level15_Event2_5";
        // Level15_Mission_2
        public static string TalkInfoData_Level15_Mission_2 = "Level15_Mission_2";
        // Level15_Mission_3
        public static string TalkInfoData_Level15_Mission_3 = "Level15_Mission_3";
        // Level15_Mission_4
        public static string TalkInfoData_Level15_Mission_4 = "Level15_Mission_4";
        // Level15_Event3_1
        public static string TalkInfoData_Level15_Event3_1 = "Level15_Event3_1";
        // Level15_Event3_2
        public static string TalkInfoData_Level15_Event3_2 = "Level15_Event3_2";
        // Level15_Event3_3
        public static string TalkInfoData_Level15_Event3_3 = "Level15_Event3_3";
        // Level15_Event3_4
        public static string TalkInfoData_Level15_Event3_4 = "Level15_Event3_4";
        // Level15_Mission_5
        public static string TalkInfoData_Level15_Mission_5 = "Level15_Mission_5";
        // Level15_Mission_6
        public static string TalkInfoData_Level15_Mission_6 = "Level15_Mission_6";
        // Level15_Event4_1
        public static string TalkInfoData_Level15_Event4_1 = "Level15_Event4_1";
        // Level16_Event1_1
        public static string TalkInfoData_Level16_Event1_1 = "Level16_Event1_1";
        // Level16_Mission_1
        public static string TalkInfoData_Level16_Mission_1 = "Level16_Mission_1";
        // Level16_Mission_2
        public static string TalkInfoData_Level16_Mission_2 = "Level16_Mission_2";
        // Level16_Event2_1
        public static string TalkInfoData_Level16_Event2_1 = "Level16_Event2_1";
        // Level17_Event1_1
        public static string TalkInfoData_Level17_Event1_1 = "Level17_Event1_1";
        // Level17_Mission_1
        public static string TalkInfoData_Level17_Mission_1 = "Level17_Mission_1";
        // Level17_Event2_1
        public static string TalkInfoData_Level17_Event2_1 = "Level17_Event2_1";
        // Level17_Event2_2
        public static string TalkInfoData_Level17_Event2_2 = "Level17_Event2_2";
        // Level17_Mission_2
        public static string TalkInfoData_Level17_Mission_2 = "Level17_Mission_2";
        // Level17_Mission_3
        public static string TalkInfoData_Level17_Mission_3 = "Level17_Mission_3";
        // Level17_Mission_4
        public static string TalkInfoData_Level17_Mission_4 = "Level17_Mission_4";
        // Level17_Event3_1
        public static string TalkInfoData_Level17_Event3_1 = "Level17_Event3_1";
        // Level18_Event1_1
        public static string TalkInfoData_Level18_Event1_1 = "Level18_Event1_1";
        // Level18_Event1_2
        public static string TalkInfoData_Level18_Event1_2 = "Level18_Event1_2";
        // Level18_Mission_1
        public static string TalkInfoData_Level18_Mission_1 = "Level18_Mission_1";
        // Level18_Mission_2
        public static string TalkInfoData_Level18_Mission_2 = "Level18_Mission_2";
        // Level18_Event2_1
        public static string TalkInfoData_Level18_Event2_1 = "Level18_Event2_1";
        // Level18_Mission_3
        public static string TalkInfoData_Level18_Mission_3 = "Level18_Mission_3";
        // Level18_Event3_1
        public static string TalkInfoData_Level18_Event3_1 = "Level18_Event3_1";
        // Level18_Mission_4
        public static string TalkInfoData_Level18_Mission_4 = "Level18_Mission_4";
        // Level18_Event4_1
        public static string TalkInfoData_Level18_Event4_1 = "Level18_Event4_1";
        // Level18_Event4_2
        public static string TalkInfoData_Level18_Event4_2 = "Level18_Event4_2";
        // Level19_Event1_1
        public static string TalkInfoData_Level19_Event1_1 = "Level19_Event1_1";
        // Level19_Event1_2
        public static string TalkInfoData_Level19_Event1_2 = "Level19_Event1_2";
        // Level19_Mission_1
        public static string TalkInfoData_Level19_Mission_1 = "Level19_Mission_1";
        // Level19_Event2_1
        public static string TalkInfoData_Level19_Event2_1 = "Level19_Event2_1";
        // Level19_Event2_2
        public static string TalkInfoData_Level19_Event2_2 = "Level19_Event2_2";
        // Level19_Mission_2
        public static string TalkInfoData_Level19_Mission_2 = "Level19_Mission_2";
        // Level19_Event3_1
        public static string TalkInfoData_Level19_Event3_1 = "Level19_Event3_1";
        // Level19_Event3_2
        public static string TalkInfoData_Level19_Event3_2 = "Level19_Event3_2";
        // Level19_Mission_3
        public static string TalkInfoData_Level19_Mission_3 = "Level19_Mission_3";
        // Level19_Event4_1
        public static string TalkInfoData_Level19_Event4_1 = "Level19_Event4_1";
        // Level19_Event4_2
        public static string TalkInfoData_Level19_Event4_2 = "Level19_Event4_2";
        // Level19_Mission_4
        public static string TalkInfoData_Level19_Mission_4 = "Level19_Mission_4";
        // Level19_Mission_5
        public static string TalkInfoData_Level19_Mission_5 = "Level19_Mission_5";
        // Level19_Event5_1
        public static string TalkInfoData_Level19_Event5_1 = "Level19_Event5_1";
        // Level19_Event5_2
        public static string TalkInfoData_Level19_Event5_2 = "Level19_Event5_2";
        // Level19_Event5_3
        public static string TalkInfoData_Level19_Event5_3 = "Level19_Event5_3";
        // Level20_Event1_1
        public static string TalkInfoData_Level20_Event1_1 = "Level20_Event1_1";
        // Level20_Event1_2
        public static string TalkInfoData_Level20_Event1_2 = "Level20_Event1_2";
        // Level20_Event1_3
        public static string TalkInfoData_Level20_Event1_3 = "Level20_Event1_3";
        // Level20_Event1_4
        public static string TalkInfoData_Level20_Event1_4 = "Level20_Event1_4";
        // Level20_Event1_5
        public static string TalkInfoData_Level20_Event1_5 = "Level20_Event1_5";
        // Level20_Mission_1
        public static string TalkInfoData_Level20_Mission_1 = "Level20_Mission_1";
        // Level20_Mission_2
        public static string TalkInfoData_Level20_Mission_2 = "Level20_Mission_2";
        // Level20_Event2_1
        public static string TalkInfoData_Level20_Event2_1 = "Level20_Event2_1";
        // Level21_Event1_1
        public static string TalkInfoData_Level21_Event1_1 = "Level21_Event1_1";
        // Level21_Mission_1
        public static string TalkInfoData_Level21_Mission_1 = "Level21_Mission_1";
        // Level21_Mission_2
        public static string TalkInfoData_Level21_Mission_2 = "Level21_Mission_2";
        // Level21_Mission_3
        public static string TalkInfoData_Level21_Mission_3 = "Level21_Mission_3";
        // Level21_Mission_4
        public static string TalkInfoData_Level21_Mission_4 = "Level21_Mission_4";
        // Level21_Mission_5
        public static string TalkInfoData_Level21_Mission_5 = "Level21_Mission_5";
        // Level21_Mission_6
        public static string TalkInfoData_Level21_Mission_6 = "Level21_Mission_6";
        // Level21_Mission_7
        public static string TalkInfoData_Level21_Mission_7 = "Level21_Mission_7";
        // Level21_Event2_1
        public static string TalkInfoData_Level21_Event2_1 = "Level21_Event2_1";
        // Level21_Event2_2
        public static string TalkInfoData_Level21_Event2_2 = "Level21_Event2_2";
        // Level21_Mission_8
        public static string TalkInfoData_Level21_Mission_8 = "Level21_Mission_8";
        // Level22_Event1_1
        public static string TalkInfoData_Level22_Event1_1 = "Level22_Event1_1";
        // Level22_Mission_1
        public static string TalkInfoData_Level22_Mission_1 = "Level22_Mission_1";
        // Level22_Mission_2
        public static string TalkInfoData_Level22_Mission_2 = "Level22_Mission_2";
        // Level22_Event2_1
        public static string TalkInfoData_Level22_Event2_1 = "Level22_Event2_1";
        // Level23_Event1_1
        public static string TalkInfoData_Level23_Event1_1 = "Level23_Event1_1";
        // Level23_Event1_2
        public static string TalkInfoData_Level23_Event1_2 = "Level23_Event1_2";
        // Level23_Mission_1
        public static string TalkInfoData_Level23_Mission_1 = "Level23_Mission_1";
        // Level23_Mission_2
        public static string TalkInfoData_Level23_Mission_2 = "Level23_Mission_2";
        // Level23_Event2_1
        public static string TalkInfoData_Level23_Event2_1 = "Level23_Event2_1";
        // Level23_Event2_2
        public static string TalkInfoData_Level23_Event2_2 = "Level23_Event2_2";
        // Level23_Mission_3
        public static string TalkInfoData_Level23_Mission_3 = "Level23_Mission_3";
        // Level23_Mission_4
        public static string TalkInfoData_Level23_Mission_4 = "Level23_Mission_4";
        // Level23_Event3_1
        public static string TalkInfoData_Level23_Event3_1 = "Level23_Event3_1";
        // Level23_Event3_2
        public static string TalkInfoData_Level23_Event3_2 = "Level23_Event3_2";
        // Level24_Event1_1
        public static string TalkInfoData_Level24_Event1_1 = "Level24_Event1_1";
        // Level24_Event1_2
        public static string TalkInfoData_Level24_Event1_2 = "Level24_Event1_2";
        // Level24_Mission_1
        public static string TalkInfoData_Level24_Mission_1 = "Level24_Mission_1";
        // Level24_Mission_2
        public static string TalkInfoData_Level24_Mission_2 = "Level24_Mission_2";
        // Level24_Event2_1
        public static string TalkInfoData_Level24_Event2_1 = "Level24_Event2_1";
        // Level25_Event1_1
        public static string TalkInfoData_Level25_Event1_1 = "Level25_Event1_1";
        // Level25_Event1_2
        public static string TalkInfoData_Level25_Event1_2 = "Level25_Event1_2";
        // Level25_Event1_3
        public static string TalkInfoData_Level25_Event1_3 = "Level25_Event1_3";
        // Level25_Mission_1
        public static string TalkInfoData_Level25_Mission_1 = "Level25_Mission_1";
        // Level25_Mission_2
        public static string TalkInfoData_Level25_Mission_2 = "Level25_Mission_2";
        // Level25_Mission_3
        public static string TalkInfoData_Level25_Mission_3 = "Level25_Mission_3";
        // Level25_Mission_4
        public static string TalkInfoData_Level25_Mission_4 = "Level25_Mission_4";
        // Level25_Event2_1
        public static string TalkInfoData_Level25_Event2_1 = "Level25_Event2_1";
        // Level25_Event2_2
        public static string TalkInfoData_Level25_Event2_2 = "Level25_Event2_2";
        // Level25_Mission_5
        public static string TalkInfoData_Level25_Mission_5 = "Level25_Mission_5";
        // Level25_Event3_1
        public static string TalkInfoData_Level25_Event3_1 = "Level25_Event3_1";
        // Level26_Event1_1
        public static string TalkInfoData_Level26_Event1_1 = "Level26_Event1_1";
        // Level26_Event1_2
        public static string TalkInfoData_Level26_Event1_2 = "Level26_Event1_2";
        // Level26_Mission_1
        public static string TalkInfoData_Level26_Mission_1 = "Level26_Mission_1";
        // Level26_Mission_2
        public static string TalkInfoData_Level26_Mission_2 = "Level26_Mission_2";
        // Level26_Event2_1
        public static string TalkInfoData_Level26_Event2_1 = "Level26_Event2_1";
        // Level26_Event2_2
        public static string TalkInfoData_Level26_Event2_2 = "Level26_Event2_2";
        // Level26_Mission_3
        public static string TalkInfoData_Level26_Mission_3 = "Level26_Mission_3";
        // Level26_Event3_1
        public static string TalkInfoData_Level26_Event3_1 = "Level26_Event3_1";
        // Level27_Event1_1
        public static string TalkInfoData_Level27_Event1_1 = "Level27_Event1_1";
        // Level27_Event1_2
        public static string TalkInfoData_Level27_Event1_2 = "Level27_Event1_2";
        // Level27_Event1_3
        public static string TalkInfoData_Level27_Event1_3 = "Level27_Event1_3";
        // Level27_Event1_4
        public static string TalkInfoData_Level27_Event1_4 = "Level27_Event1_4";
        // Level27_Mission_1
        public static string TalkInfoData_Level27_Mission_1 = "Level27_Mission_1";
        // Level27_Mission_2
        public static string TalkInfoData_Level27_Mission_2 = "Level27_Mission_2";
        // Level27_Event2_1
        public static string TalkInfoData_Level27_Event2_1 = "Level27_Event2_1";
        // Level27_Mission_3
        public static string TalkInfoData_Level27_Mission_3 = "Level27_Mission_3";
        // Level27_Event3_1
        public static string TalkInfoData_Level27_Event3_1 = "Level27_Event3_1";
        // Level28_Event1_1
        public static string TalkInfoData_Level28_Event1_1 = "Level28_Event1_1";
        // Level28_Event1_2
        public static string TalkInfoData_Level28_Event1_2 = "Level28_Event1_2";
        // Level28_Mission_1
        public static string TalkInfoData_Level28_Mission_1 = "Level28_Mission_1";
        // Level28_Event2_1
        public static string TalkInfoData_Level28_Event2_1 = "Level28_Event2_1";
        // Level28_Event2_2
        public static string TalkInfoData_Level28_Event2_2 = "Level28_Event2_2";
        // Level28_Event2_3
        public static string TalkInfoData_Level28_Event2_3 = "Level28_Event2_3";
        // Level28_Mission_2
        public static string TalkInfoData_Level28_Mission_2 = "Level28_Mission_2";
        // Level28_Mission_3
        public static string TalkInfoData_Level28_Mission_3 = "Level28_Mission_3";
        // Level28_Event3_1
        public static string TalkInfoData_Level28_Event3_1 = "Level28_Event3_1";
        // Level28_Event3_2
        public static string TalkInfoData_Level28_Event3_2 = "Level28_Event3_2";
        // Level28_Mission_4
        public static string TalkInfoData_Level28_Mission_4 = "Level28_Mission_4";
        // Level28_Mission_5
        public static string TalkInfoData_Level28_Mission_5 = "Level28_Mission_5";
        // Level29_Event1_1
        public static string TalkInfoData_Level29_Event1_1 = "Level29_Event1_1";
        // Level29_Event1_2
        public static string TalkInfoData_Level29_Event1_2 = "Level29_Event1_2";
        // Level29_Event1_3
        public static string TalkInfoData_Level29_Event1_3 = "Level29_Event1_3";
        // Level29_Mission_1
        public static string TalkInfoData_Level29_Mission_1 = "Level29_Mission_1";
        // Level29_Event2_1
        public static string TalkInfoData_Level29_Event2_1 = "Level29_Event2_1";
        // Level29_Event2_2
        public static string TalkInfoData_Level29_Event2_2 = "Level29_Event2_2";
        // Level30_Event1_1
        public static string TalkInfoData_Level30_Event1_1 = "Level30_Event1_1";
        // Level30_Event1_2
        public static string TalkInfoData_Level30_Event1_2 = "Level30_Event1_2";
        // Level30_Mission_1
        public static string TalkInfoData_Level30_Mission_1 = "Level30_Mission_1";
        // Level30_Mission_2
        public static string TalkInfoData_Level30_Mission_2 = "Level30_Mission_2";
        // Level30_Mission_3
        public static string TalkInfoData_Level30_Mission_3 = "Level30_Mission_3";
        // Level30_Event2_1
        public static string TalkInfoData_Level30_Event2_1 = "Level30_Event2_1";
        // Level30_Event2_2
        public static string TalkInfoData_Level30_Event2_2 = "Level30_Event2_2";
        // Level30_Mission_4
        public static string TalkInfoData_Level30_Mission_4 = "Level30_Mission_4";
        // Level30_Mission_5
        public static string TalkInfoData_Level30_Mission_5 = "Level30_Mission_5";
        // Level30_Mission_6
        public static string TalkInfoData_Level30_Mission_6 = "Level30_Mission_6";
        // Level30_Event3_1
        public static string TalkInfoData_Level30_Event3_1 = "Level30_Event3_1";
        // Level31_Event1_1
        public static string TalkInfoData_Level31_Event1_1 = "Level31_Event1_1";
        // Level31_Event1_2
        public static string TalkInfoData_Level31_Event1_2 = "Level31_Event1_2";
        // Level31_Mission_1
        public static string TalkInfoData_Level31_Mission_1 = "Level31_Mission_1";
        // Level31_Event2_1
        public static string TalkInfoData_Level31_Event2_1 = "Level31_Event2_1";
        // Level31_Event2_2
        public static string TalkInfoData_Level31_Event2_2 = "Level31_Event2_2";
        // Level32_Event1_1
        public static string TalkInfoData_Level32_Event1_1 = "Level32_Event1_1";
        // Level32_Mission_1
        public static string TalkInfoData_Level32_Mission_1 = "Level32_Mission_1";
        // Level32_Mission_2
        public static string TalkInfoData_Level32_Mission_2 = "Level32_Mission_2";
        // Level32_Event2_1
        public static string TalkInfoData_Level32_Event2_1 = "Level32_Event2_1";
        // Level32_Event2_2
        public static string TalkInfoData_Level32_Event2_2 = "Level32_Event2_2";
        // Level32_Event2_3
        public static string TalkInfoData_Level32_Event2_3 = "Level32_Event2_3";
        // Level32_Event2_4
        public static string TalkInfoData_Level32_Event2_4 = "Level32_Event2_4";
        // Level32_Mission_3
        public static string TalkInfoData_Level32_Mission_3 = "Level32_Mission_3";
        // Level32_Mission_4
        public static string TalkInfoData_Level32_Mission_4 = "Level32_Mission_4";
        // Level32_Mission_5
        public static string TalkInfoData_Level32_Mission_5 = "Level32_Mission_5";
        // Level32_Event3_1
        public static string TalkInfoData_Level32_Event3_1 = "Level32_Event3_1";
        // Level32_Event3_2
        public static string TalkInfoData_Level32_Event3_2 = "Level32_Event3_2";
        // Level32_Mission_6
        public static string TalkInfoData_Level32_Mission_6 = "Level32_Mission_6";
        // Level32_Mission_7
        public static string TalkInfoData_Level32_Mission_7 = "Level32_Mission_7";
        // Level33_Event1_1
        public static string TalkInfoData_Level33_Event1_1 = "Level33_Event1_1";
        // Level33_Event1_2
        public static string TalkInfoData_Level33_Event1_2 = "Level33_Event1_2";
        // Level33_Event1_3
        public static string TalkInfoData_Level33_Event1_3 = "Level33_Event1_3";
        // Level33_Mission_1
        public static string TalkInfoData_Level33_Mission_1 = "Level33_Mission_1";
        // Level33_Event2_1
        public static string TalkInfoData_Level33_Event2_1 = "Level33_Event2_1";
        // Level33_Event2_2
        public static string TalkInfoData_Level33_Event2_2 = "Level33_Event2_2";
        // Level34_Event1_1
        public static string TalkInfoData_Level34_Event1_1 = "Level34_Event1_1";
        // Level34_Mission_1
        public static string TalkInfoData_Level34_Mission_1 = "Level34_Mission_1";
        // Level34_Mission_2
        public static string TalkInfoData_Level34_Mission_2 = "Level34_Mission_2";
        // Level34_Event2_1
        public static string TalkInfoData_Level34_Event2_1 = "Level34_Event2_1";
        // Level34_Mission_3
        public static string TalkInfoData_Level34_Mission_3 = "Level34_Mission_3";
        // Level34_Event3_1
        public static string TalkInfoData_Level34_Event3_1 = "Level34_Event3_1";
        // Level34_Event3_2
        public static string TalkInfoData_Level34_Event3_2 = "Level34_Event3_2";
        // Level35_Event1_1
        public static string TalkInfoData_Level35_Event1_1 = "Level35_Event1_1";
        // Level35_Event1_2
        public static string TalkInfoData_Level35_Event1_2 = "Level35_Event1_2";
        // Level35_Event1_3
        public static string TalkInfoData_Level35_Event1_3 = "Level35_Event1_3";
        // Level35_Mission_1
        public static string TalkInfoData_Level35_Mission_1 = "Level35_Mission_1";
        // Level35_Mission_2
        public static string TalkInfoData_Level35_Mission_2 = "Level35_Mission_2";
        // Level35_Event2_1
        public static string TalkInfoData_Level35_Event2_1 = "Level35_Event2_1";
        // Level35_Event2_2
        public static string TalkInfoData_Level35_Event2_2 = "Level35_Event2_2";
        // Level35_Mission_3
        public static string TalkInfoData_Level35_Mission_3 = "Level35_Mission_3";
        // Level35_Event3_1
        public static string TalkInfoData_Level35_Event3_1 = "Level35_Event3_1";
        // Level35_Event3_2
        public static string TalkInfoData_Level35_Event3_2 = "Level35_Event3_2";
        // Level35_Event3_3
        public static string TalkInfoData_Level35_Event3_3 = "Level35_Event3_3";
        // Level35_Event3_4
        public static string TalkInfoData_Level35_Event3_4 = "Level35_Event3_4";
        // Level35_Event3_5
        public static string TalkInfoData_Level35_Event3_5 = "Level35_Event3_5";
        // Level36_Event1_1
        public static string TalkInfoData_Level36_Event1_1 = "Level36_Event1_1";
        // Level36_Event1_2
        public static string TalkInfoData_Level36_Event1_2 = "Level36_Event1_2";
        // Level36_Mission_1
        public static string TalkInfoData_Level36_Mission_1 = "Level36_Mission_1";
        // Level36_Event2_1
        public static string TalkInfoData_Level36_Event2_1 = "Level36_Event2_1";
        // Level36_Event2_2
        public static string TalkInfoData_Level36_Event2_2 = "Level36_Event2_2";
        // Level36_Event2_3
        public static string TalkInfoData_Level36_Event2_3 = "Level36_Event2_3";
        // Level36_Event2_4
        public static string TalkInfoData_Level36_Event2_4 = "Level36_Event2_4";
        // Level36_Event2_5
        public static string TalkInfoData_Level36_Event2_5 = "Level36_Event2_5";
        // Level36_Event2_6
        public static string TalkInfoData_Level36_Event2_6 = "Level36_Event2_6";
        // Level37_Event1_1
        public static string TalkInfoData_Level37_Event1_1 = "Level37_Event1_1";
        // Level37_Event1_2
        public static string TalkInfoData_Level37_Event1_2 = "Level37_Event1_2";
        // Level37_Mission_1
        public static string TalkInfoData_Level37_Mission_1 = "Level37_Mission_1";
        // Level37_Mission_2
        public static string TalkInfoData_Level37_Mission_2 = "Level37_Mission_2";
        // Level37_Event2_1
        public static string TalkInfoData_Level37_Event2_1 = "Level37_Event2_1";
        // Level38_Event1_1
        public static string TalkInfoData_Level38_Event1_1 = "Level38_Event1_1";
        // Level38_Event1_2
        public static string TalkInfoData_Level38_Event1_2 = "Level38_Event1_2";
        // Level38_Mission_1
        public static string TalkInfoData_Level38_Mission_1 = "Level38_Mission_1";
        // Level38_Mission_2
        public static string TalkInfoData_Level38_Mission_2 = "Level38_Mission_2";
        // Level38_Event2_1
        public static string TalkInfoData_Level38_Event2_1 = "Level38_Event2_1";
        // Level38_Event2_2
        public static string TalkInfoData_Level38_Event2_2 = "Level38_Event2_2";
        // Level38_Mission_3
        public static string TalkInfoData_Level38_Mission_3 = "Level38_Mission_3";
        // Level38_Mission_4
        public static string TalkInfoData_Level38_Mission_4 = "Level38_Mission_4";
        // Level38_Event3_1
        public static string TalkInfoData_Level38_Event3_1 = "Level38_Event3_1";
        // Level39_Event1_1
        public static string TalkInfoData_Level39_Event1_1 = "Level39_Event1_1";
        // Level39_Mission_1
        public static string TalkInfoData_Level39_Mission_1 = "Level39_Mission_1";
        // Level39_Event2_1
        public static string TalkInfoData_Level39_Event2_1 = "Level39_Event2_1";
        // Level39_Event2_2
        public static string TalkInfoData_Level39_Event2_2 = "Level39_Event2_2";
        // Level39_Event2_3
        public static string TalkInfoData_Level39_Event2_3 = "Level39_Event2_3";
        // Level39_Event2_4
        public static string TalkInfoData_Level39_Event2_4 = "Level39_Event2_4";
        // Level39_Mission_2
        public static string TalkInfoData_Level39_Mission_2 = "Level39_Mission_2";
        // Level39_Event3_1
        public static string TalkInfoData_Level39_Event3_1 = "Level39_Event3_1";
        // Level39_Event3_2
        public static string TalkInfoData_Level39_Event3_2 = "Level39_Event3_2";
        // Level39_Event3_3
        public static string TalkInfoData_Level39_Event3_3 = "Level39_Event3_3";
        // Level39_Event3_4
        public static string TalkInfoData_Level39_Event3_4 = "Level39_Event3_4";
        // Level39_Event3_5
        public static string TalkInfoData_Level39_Event3_5 = "Level39_Event3_5";
        // Level40_Event1_1
        public static string TalkInfoData_Level40_Event1_1 = "Level40_Event1_1";
        // Level40_Event1_2
        public static string TalkInfoData_Level40_Event1_2 = "Level40_Event1_2";
        // Level40_Event1_3
        public static string TalkInfoData_Level40_Event1_3 = "Level40_Event1_3";
        // Level40_Mission_1
        public static string TalkInfoData_Level40_Mission_1 = "Level40_Mission_1";
        // Level40_Mission_2
        public static string TalkInfoData_Level40_Mission_2 = "Level40_Mission_2";
        // Level40_Event2_1
        public static string TalkInfoData_Level40_Event2_1 = "Level40_Event2_1";
        // Level40_Event2_2
        public static string TalkInfoData_Level40_Event2_2 = "Level40_Event2_2";
        // Level40_Event2_3
        public static string TalkInfoData_Level40_Event2_3 = "Level40_Event2_3";
        // Level40_Event2_4
        public static string TalkInfoData_Level40_Event2_4 = "Level40_Event2_4";
        // Level40_Event2_5
        public static string TalkInfoData_Level40_Event2_5 = "Level40_Event2_5";
        // Level40_Mission_3
        public static string TalkInfoData_Level40_Mission_3 = "Level40_Mission_3";
        // Level40_Event3_1
        public static string TalkInfoData_Level40_Event3_1 = "Level40_Event3_1";
        // Level40_Mission_4
        public static string TalkInfoData_Level40_Mission_4 = "Level40_Mission_4";
        // Level40_Event4_1
        public static string TalkInfoData_Level40_Event4_1 = "Level40_Event4_1";
        // Level40_Event4_2
        public static string TalkInfoData_Level40_Event4_2 = "Level40_Event4_2";
        // Level40_Event4_3
        public static string TalkInfoData_Level40_Event4_3 = "Level40_Event4_3";
        // Level40_Event4_4
        public static string TalkInfoData_Level40_Event4_4 = "Level40_Event4_4";
        #endregion // TalkInfoData
    }
}
