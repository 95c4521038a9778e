/*
 * Integer code tables: HD numbers scene objects such as difficulties, food, obstacles and boxes,
 * LEVEL numbers levels 1 to 30, ST numbers track pieces 0 to 26, and TurnType lists turn shapes
 * from Null at 0. The tables reuse the same small integers, so a bare int does not say which table
 * it came from; HARD, LEVEL.L3 and ST.FOREST1_LT2ST_TURN are all 3. Within each class every value
 * is distinct.
 */
using UnityEngine;

/// <summary>
/// All codes share one integer range; the highest is 78, so a new code should take 79 or one of the
/// unused gaps 11 to 13.
/// </summary>
public static class HD
{
    //objects in the elephand scene

    public const int EP = 0;
    public const int EASY = 1;
    public const int MEDIUM = 2;
    public const int HARD = 3;
    public const int ELEPHAND = 4;
    /// <summary>
    /// Food codes are not in suffix order: FOOD_LIN3 is 5 and FOOD_LIN0 is 7, so a food code cannot
    /// be found by adding its suffix to a base.
    /// </summary>
    public const int FOOD_LIN3 = 5;
   public const int FOOD_LIN4 = 6;
    public const int FOOD_LIN0 = 7;
    public const int FOOD_LIN1 = 8;
    public const int FOOD_LIN5 = 9;
    public const int FOOD_LIN6 = 10;
    public const int TREASURE_BOX = 14;
    public const int FRUIT = 15;
    /// <summary>
    /// Down obstacle codes run from 16 to 33, and the offset shifts around the pieces numbered
    /// apart: _0 to _2 are 16 plus the suffix, _4 to _14 are 15 plus it (_9 is 24), and _16 to _19
    /// are 14 plus it (_19 is 33).
    /// </summary>
    public const int DOWN_OBSTACLES_0 = 16;
    public const int DOWN_OBSTACLES_1 = 17;
    public const int DOWN_OBSTACLES_2 = 18;
    public const int DOWN_OBSTACLES_3 = 78;
    public const int DOWN_OBSTACLES_4 = 19;
    public const int DOWN_OBSTACLES_5 = 20;
    public const int DOWN_OBSTACLES_6 = 21;
    public const int DOWN_OBSTACLES_7 = 22;
    public const int DOWN_OBSTACLES_8 = 23;
    public const int DOWN_OBSTACLES_9 = 24;
    public const int DOWN_OBSTACLES_10 = 25;
    public const int DOWN_OBSTACLES_11 = 26;
    public const int DOWN_OBSTACLES_12 = 27;
    public const int DOWN_OBSTACLES_13 = 28;
    public const int DOWN_OBSTACLES_14 = 29;
    public const int DOWN_OBSTACLES_16 = 30;
    public const int DOWN_OBSTACLES_17 = 31;
    public const int DOWN_OBSTACLES_18 = 32;
    public const int DOWN_OBSTACLES_19 = 33;
    /// <summary>
    /// _15 sits apart at 76, outside the 16 to 33 run, so a loop over that run misses it;
    /// UP_OBSTACLES_15 at 77 and _3 at 78 are likewise apart.
    /// </summary>
    public const int DOWN_OBSTACLES_15 = 76;
    /// <summary>
    /// Up obstacle codes fill 34 to 52: _0 to _14 are 34 plus the suffix (_14 is 48), and _16 to
    /// _19 are 33 plus it (_16 is 49).
    /// </summary>
    public const int UP_OBSTACLES_0 = 34;
    public const int UP_OBSTACLES_1 = 35;
    public const int UP_OBSTACLES_2 = 36;
    public const int UP_OBSTACLES_3 = 37;
    public const int UP_OBSTACLES_4 = 38;
    public const int UP_OBSTACLES_5 = 39;
    public const int UP_OBSTACLES_6 = 40;
    public const int UP_OBSTACLES_7 = 41;
    public const int UP_OBSTACLES_8 = 42;
    public const int UP_OBSTACLES_9 = 43;
    public const int UP_OBSTACLES_10 = 44;
    public const int UP_OBSTACLES_11 = 45;
    public const int UP_OBSTACLES_12 = 46;
    public const int UP_OBSTACLES_13 = 47;
    public const int UP_OBSTACLES_14 = 48;
    public const int UP_OBSTACLES_16 = 49;
    public const int UP_OBSTACLES_17 = 50;
    public const int UP_OBSTACLES_18 = 51;
    public const int UP_OBSTACLES_19 = 52;
    public const int UP_OBSTACLES_15 = 77;
    /// <summary>
    /// Box codes continue the run: empty boxes take 53 to 55 and special boxes 56 and 57.
    /// </summary>
    public const int EMPTY_BOX1 = 53;
    public const int EMPTY_BOX2 = 54;
    public const int EMPTY_BOX3 = 55;
    public const int SPECIAL_BOX1 = 56;
    public const int SPECIAL_BOX2 = 57;
    /// <summary>
    /// BOX1 to BOX18 are 57 plus the number, so BOX10 is 67 and BOX18 is 75, the highest code below
    /// the three set apart.
    /// </summary>
    public const int BOX1 = 58;
    public const int BOX2 = 59;
    public const int BOX3 = 60;
    public const int BOX4 = 61;
    public const int BOX5 = 62;
    public const int BOX6 = 63;
    public const int BOX7 = 64;
    public const int BOX8 = 65;
    public const int BOX9 = 66;
    public const int BOX10 = 67;
    public const int BOX11 = 68;
    public const int BOX12 = 69;
    public const int BOX13 = 70;
    public const int BOX14 = 71;
    public const int BOX15 = 72;
    public const int BOX16 = 73;
    public const int BOX17 = 74;
    public const int BOX18 = 75;
}




public static class LEVEL
{
    /// <summary>
    /// Each level code equals its own number, from 1 to 30, and there is no level 0.
    /// </summary>
    public const int L1 = 1;
    public const int L2 = 2;
    public const int L3 = 3;
    public const int L4 = 4;
    public const int L5 = 5;
    public const int L6 = 6;
    public const int L7 = 7;
    public const int L8 = 8;
    public const int L9 = 9;
    public const int L10 = 10;
    public const int L11 = 11;
    public const int L12 = 12;
    public const int L13 = 13;
    public const int L14 = 14;
    public const int L15 = 15;
    public const int L16 = 16;
    public const int L17 = 17;
    public const int L18 = 18;
    public const int L19 = 19;
    public const int L20 = 20;
    public const int L21 = 21;
    public const int L22 = 22;
    public const int L23 = 23;
    public const int L24 = 24;
    public const int L25 = 25;
    public const int L26 = 26;
    public const int L27 = 27;
    public const int L28 = 28;
    public const int L29 = 29;
    public const int L30 = 30;
}

public static class ST
{
    /// <summary>
    /// Track piece codes run without gaps from 0 to 26, with the forest 1 pieces at 0 to 7 and the
    /// forest 2 pieces at 8 to 24.
    /// </summary>
    public const int FOREST1_ST_ST_SML = 0;
    public const int FOREST1_ST2LT_TURN = 1 ;
    public const int FOREST1_ST_LTDIR = 2;
    public const int FOREST1_LT2ST_TURN = 3 ;
    public const int FOREST1_ST2RT_TURN = 4 ;
    public const int FOREST1_ST_RTDIR = 5 ;
    public const int FOREST1_RT2ST_TURN = 6 ;
    public const int FOREST1_Y_TURN = 7;
    
    
    // FOREST TRACK 2
    public const int FOREST2_ST_ST_SML = 8;
    public const int FOREST2LTRT0 = 9 ;
    public const int FOREST2LTRT1 = 10 ;
    public const int FOREST2_ST2RT_TURN0 = 11 ;
    public const int FOREST2_ST2RT_TURN1 = 12 ;
    public const int FOREST2_ST2LT_TURN0 = 13 ;
    public const int FOREST2_ST2LT_TURN1 = 14 ;
    public const int FOREST2_ST_RTDIR0 = 15 ;
    public const int FOREST2_ST_RTDIR1 = 16 ;
    public const int FOREST2_ST_LTDIR0 = 17 ;
    public const int FOREST2_ST_LTDIR1 = 18 ;
    public const int FOREST2_LT2ST_TURN0 = 19 ;
    public const int FOREST2_RT2ST_TURN0 = 20 ;
    public const int FOREST2_ZIG_ZAG = 21;
    public const int FOREST2_S_TURN = 22;
    public const int FOREST2_BROKEN = 23;
    public const int FOREST2_TUNNELBROKENBRGE = 24;
    /// <summary>
    /// These two carry forest 1 names but sit at 25 and 26, after the forest 2 block, so a code
    /// above 7 is not always a forest 2 piece.
    /// </summary>
    public const int FOREST1_2_ST_JOIN = 25;
    public const int FOREST1LTRT = 26;
    
}



/// <summary>
/// Members take implicit values from Null at 0 to YLngRtHalf at 17, so a default TurnType is Null,
/// and inserting a member anywhere but the end renumbers every member after it.
/// </summary>
public enum TurnType
{
    Null,
	RtTurn,
	LtTurn,
	LtRtTurn,
	RtLngTurn,
	LtLngTurn,
	LtRtLngTurn,
	FullRtTurn,
	FullLtTurn,
	SLt,
	SRt,
	SLtRt,
	YLt,
	YRt,
	YLtRt ,
	YLngLtRt,
	YLngRtFull, 
	YLngRtHalf
 }
