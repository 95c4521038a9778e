/*
 * Builds a fixed table of hurdle layouts in memory. initHurdlesStyles allocates an array of 200
 * BaseStyleHurdles objects and fills slots 0 through 35. For each slot it calls setStyleName once
 * and then addChars a number of times. Slots 36 to 199 stay as freshly constructed objects with
 * nothing added by this code. Every call after slot 0 goes through the shared field Style, which
 * picks the target slot, and through the Vector3 fields off, off1, off3, off4, upOff, downoff,
 * downoff1, downoff3 and ang, which supply the last two arguments. Slots 1 to 15 form five groups
 * of three similar layouts, while slots 16 to 35 hold two entries each. StyleObj is public, so a
 * reader must run initHurdlesStyles before expecting any of these entries.
 */
using UnityEngine;

/// <summary>
/// As a MonoBehaviour this is a Unity component, but initHurdlesStyles is not one of the message
/// methods Unity calls by name, so something must call it explicitly before StyleObj holds the
/// layouts built below.
/// </summary>
public class GameStyles : MonoBehaviour
{

	/// <summary>
	/// Gets its value of 200 inside initHurdlesStyles, not at declaration, so it reads 0 until that
	/// method runs. It sets the array length, and the method writes fixed slots up to 35, so any
	/// value below 36 would make those writes throw IndexOutOfRangeException.
	/// </summary>
	int TotalnoOfStyles;
	
	/// <summary>
	/// Each call to initHurdlesStyles replaces this array with a new one full of new objects, so
	/// repeated calls do not pile entries onto the old objects. Any reference kept elsewhere to the
	/// previous array or its elements still sees the earlier contents.
	/// </summary>
	public BaseStyleHurdles[] StyleObj;
	/// <summary>
	/// Works as a cursor: each block assigns it once, and every following setStyleName and addChars
	/// call targets StyleObj[Style] until the next assignment. Moving or deleting one of those
	/// assignments merges two layouts into one slot without any error. After initHurdlesStyles
	/// returns it holds 35; slot 0 is addressed with a literal index instead.
	/// </summary>
	int Style;
	 /// <summary>
	 /// HURDLE_0 to HURDLE_35 equal 0 to 35, which are exactly the slot indexes initHurdlesStyles
	 /// fills. No constant here names a slot above 35.
	 /// </summary>
	 public const int HURDLE_0 = 0;
	 public const int HURDLE_1 = 1;
	 public const int HURDLE_2 = 2;
	  public const int HURDLE_3 = 3;
		 public const int HURDLE_4 = 4;
	    public const int HURDLE_5 = 5;
		  public const int HURDLE_6 = 6;
		   public const int HURDLE_7 = 7;
		     public const int HURDLE_8 = 8;
			 public const int HURDLE_9 = 9;
			  public const int HURDLE_10 = 10;
			 public const int HURDLE_11 = 11; 
				public const int HURDLE_12 = 12; 
				 public const int HURDLE_13 = 13; 
				  public const int HURDLE_14 = 14; 
				 public const int HURDLE_15 = 15; 
				public const int HURDLE_16 = 16; 
				public const int HURDLE_17 = 17; 
				 public const int HURDLE_18 = 18; 
				  public const int HURDLE_19 = 19; 
				 public const int HURDLE_20 = 20; 
				public const int HURDLE_21 = 21; 
				public const int HURDLE_22 = 22; 
				 public const int HURDLE_23 = 23; 
				  public const int HURDLE_24 = 24; 
				 public const int HURDLE_25 = 25; 
				public const int HURDLE_26= 26; 
				public const int HURDLE_27 = 27; 
				 public const int HURDLE_28 = 28; 
				  public const int HURDLE_29 = 29; 
				 public const int HURDLE_30 = 30; 
				public const int HURDLE_31 = 31; 
				public const int HURDLE_32 = 32; 
				 public const int HURDLE_33 = 33; 
				  public const int HURDLE_34 = 34; 
				 public const int HURDLE_35 = 35; 





	/// <summary>
	/// TUTORIAL1 and TUTORIAL2 are not slot indexes. They are passed as the third addChars argument
	/// in the one-entry layouts of slots 32 and 33. That run follows the rule third argument = slot
	/// + 40, so 32 gets 72 and 33 gets 73. Slots 72 and 73 of the array get nothing here.
	/// </summary>
	public const int TUTORIAL1 = 72; 
	public const int TUTORIAL2 = 73; 
	public const int EMPTYHDL = 164; 
	/// <summary>
	/// off and ang have no initializer, so they hold the default Vector3 (0,0,0) until
	/// initHurdlesStyles assigns them. off is set first thing in the method and ang is set before
	/// its first use, so no addChars call here sees the default.
	/// </summary>
	Vector3 off,ang;
	/// <summary>
	/// off1 is (0,0,2), off3 is (0,0,0) and upOff raises y by 3.5. Together with off set to
	/// (0,0,-2) in the method, off, off3 and off1 give three z positions, -2, 0 and +2, all at y 0.
	/// The declared (0,0,2) of off4 never reaches addChars here, because the method overwrites off4
	/// with (0,0.3,0) before slot 0 and with (0,0.5,0) before each later use.
	/// </summary>
	Vector3 off4 = new Vector3(0f,0f,2f), off1 = new Vector3(0f,0f,2f), off3 = new Vector3(0f,0f,0f), upOff = new Vector3(0f,3.5f,0f);
	/// <summary>
	/// The down offsets use the same three z values as off, off3 and off1 but sit 6.8 lower on y.
	/// For example, downoff1 (0,-6.8,2) equals off1 (0,0,2) plus (0,-6.8,0). Layouts pair a
	/// down-offset entry in their first block with a level-offset entry with the same z in their
	/// second block.
	/// </summary>
	Vector3 downoff1 = new Vector3(0f,-6.8f,2f), downoff3 = new Vector3(0f,-6.8f,0f), downoff = new Vector3(0f,-6.8f,-2f);
/// <summary>
/// Call order inside the method matters: the array and its objects come first, then each slot is
/// selected and filled. Vector3 is a struct and the calls pass it by value, so reassigning off4 or
/// ang later cannot change what an earlier addChars call received.
/// </summary>
public void initHurdlesStyles(){
	// off gets its value here instead of at declaration. This must happen before the slot 1 block,
	// the first code that passes off.
	off = new Vector3(0f,0f,-2f);

		// Only slots 0 to 35 are filled below, so 164 of the 200 objects keep only what the
		// BaseStyleHurdles constructor gives them.
		TotalnoOfStyles = 200;
		StyleObj = new BaseStyleHurdles[TotalnoOfStyles ];
		// Elements of a new array of class type start as null, so this loop must run before any
		// setStyleName or addChars call. Without it, the first call on StyleObj[0] would throw
		// NullReferenceException.
		for( int i=0; i < TotalnoOfStyles; i++)
		{
			StyleObj[i] = new BaseStyleHurdles();
		
			
		}
		// Slot 0 is the one layout addressed by a literal index instead of Style, and it has only
		// two entries. Its positioned entry uses off4 = (0,0.3,0), the only use of 0.3 in the
		// method, and passes ang (0,180,0). The later two-entry slots pass (0,0.5,0) and GD.ZERO
		// instead.
		StyleObj[0].setStyleName(1);
		// Every block reassigns ang to this same (0,180,0). As a result, the value a block passes
		// does not depend on the block before it, and blocks can be reordered without changing
		// their arguments.
		ang = new Vector3(0f, 180f,0f);	
		off4 = new Vector3(0f, 0.3f, 0f);	
		// Across the whole method addChars gets 0, 2 or 4 as its first argument and 4 as its
		// fourth, so the second and third arguments, plus the offsets, carry the differences
		// between entries.
		StyleObj[0].addChars(2,4,14,4,off4,ang);
		// Every filled slot from 0 to 35 ends with a call that has exactly these arguments: 2, 11,
		// 0, 4, GD.ZERO, GD.ZERO.
		StyleObj[0].addChars(2,11,0,4,GD.ZERO,GD.ZERO);
		// From here until the end of the method, the slot is chosen through Style. The first
		// switch moves the cursor from 0, which was never stored in Style, to 1.
		Style = 1;
		StyleObj[Style].setStyleName(1);
		ang = new Vector3(0f, 180f,0f);
		
		// Slot 1 opens with the (4,10,8) entry at offset GD.ZERO. It is the only entry in its
		// first block that does not use a down offset.
		StyleObj[Style].addChars( 4, 10, 8, 4,GD.ZERO, ang);
		// The first block of slot 1 has fifteen entries after the opener. Each uses downoff,
		// downoff1 or downoff3, so all sit at y -6.8, with z picked by which variant is passed.
		// The second argument runs from 2 to 8.
		StyleObj[Style].addChars( 2, 2, 16,4,downoff,ang);
		StyleObj[Style].addChars( 4, 2, 17,4,downoff1,ang);
		StyleObj[Style].addChars( 4, 3, 18, 4,downoff3, ang);
		StyleObj[Style].addChars( 0, 3, 15, 4,downoff3, ang);
		StyleObj[Style].addChars( 4, 4, 19, 4,downoff,ang);
		StyleObj[Style].addChars( 0, 4, 29, 4,downoff,ang);
		StyleObj[Style].addChars( 2, 4, 20,4,downoff1,ang);
		StyleObj[Style].addChars( 0, 5, 21, 4,downoff1, ang);
		StyleObj[Style].addChars( 4, 5, 22, 4,downoff1, ang);
		StyleObj[Style].addChars( 2, 6, 23,4,downoff,ang);
		StyleObj[Style].addChars( 4, 6, 24,4,downoff1,ang);
		StyleObj[Style].addChars( 2, 7, 25,4,downoff1,ang);
		StyleObj[Style].addChars( 0, 7, 26,4,downoff,ang);
		StyleObj[Style].addChars( 4, 8, 27,4,downoff3,ang);
		StyleObj[Style].addChars( 0, 8, 28,4,downoff3, ang);
		// 2nd pattern
		StyleObj[Style].addChars( 4, 10, 8, 4,GD.ZERO, ang);
		// The second block repeats the first block's first two arguments entry for entry and swaps
		// each down offset for the level offset with the same z. For example, (2,2,16,downoff =
		// (0,-6.8,-2)) pairs with (2,2,34,off = (0,0,-2)), and (0,4,29,downoff) pairs with
		// (0,4,48,off). The third argument changes in each pair: 16 to 34, 17 to 35, 15 to 37, 29
		// to 48.
		StyleObj[Style].addChars( 2, 2, 34,4,off,ang);
		StyleObj[Style].addChars( 4, 2, 35,4,off1,ang);
		StyleObj[Style].addChars( 4, 3, 36, 4,off3, ang);
		StyleObj[Style].addChars( 0, 3, 37, 4,off3, ang);
		StyleObj[Style].addChars( 4, 4, 38,4,off,ang);
		StyleObj[Style].addChars( 0, 4, 48,4,off,ang);
		StyleObj[Style].addChars( 2, 4, 39,4,off1,ang);
		StyleObj[Style].addChars( 0, 5, 40, 4,off1, ang);
		StyleObj[Style].addChars( 4, 5, 41, 4,off1, ang);
		StyleObj[Style].addChars( 2, 6, 42,4,off,ang);
		StyleObj[Style].addChars( 4, 6, 43,4,off1,ang);
		StyleObj[Style].addChars( 2, 7, 44,4,off1,ang);
		StyleObj[Style].addChars( 0, 7, 45,4,off,ang);
		StyleObj[Style].addChars( 4, 8, 46,4,off3,ang);
		StyleObj[Style].addChars( 0, 8, 47,4,off3, ang);

		// off4 still holds the (0,0.3,0) set for slot 0, so this reset is what makes the closing
		// entry of slot 1 get (0,0.5,0). Every later block resets off4 the same way before its
		// (2,5,X) entry.
		off4 = new Vector3(0f, 0.5f, 0f);	
		// Its third argument cycles 53, 54, 55 across each group of three slots: 1 to 3, 4 to 6, 7
		// to 9, 10 to 12 and 13 to 15. In the groups 4 to 6, 7 to 9 and 10 to 12, this third
		// argument is the only difference between the three slots of a group.
		StyleObj[Style].addChars(2,5,53,4,off4,GD.ZERO);
		StyleObj[Style].addChars(2,11,0,4,GD.ZERO,GD.ZERO);
		// Slot 2 reuses the layout of slot 1, with 54 instead of 53 in its (2,5,X) entry.
		Style = 2;
		StyleObj[Style].setStyleName(1);

		ang = new Vector3(0f, 180f,0f);
		StyleObj[Style].addChars( 4, 10, 8, 4,GD.ZERO, ang);
		StyleObj[Style].addChars( 2, 2, 16,4,downoff,ang);
		StyleObj[Style].addChars( 4, 2, 17,4,downoff1,ang);
		StyleObj[Style].addChars( 4, 3, 18, 4,downoff3, ang);
		StyleObj[Style].addChars( 0, 3, 15, 4,downoff3, ang);
		StyleObj[Style].addChars( 4, 4, 19, 4,downoff,ang);
		StyleObj[Style].addChars( 0, 4, 29, 4,downoff,ang);
		StyleObj[Style].addChars( 2, 4, 20,4,downoff1,ang);
		StyleObj[Style].addChars( 0, 5, 21, 4,downoff1, ang);
		StyleObj[Style].addChars( 4, 5, 22, 4,downoff1, ang);
		StyleObj[Style].addChars( 2, 6, 23,4,downoff,ang);
		StyleObj[Style].addChars( 4, 6, 24,4,downoff1,ang);
		StyleObj[Style].addChars( 2, 7, 25,4,downoff1,ang);
		StyleObj[Style].addChars( 0, 7, 26,4,downoff,ang);
		StyleObj[Style].addChars( 4, 8, 27,4,downoff3,ang);
		StyleObj[Style].addChars( 0, 8, 28,4,downoff3, ang);
		// 2nd pattern
		StyleObj[Style].addChars( 2, 2, 34,4,off,ang);
		StyleObj[Style].addChars( 4, 2, 35,4,off1,ang);
		StyleObj[Style].addChars( 4, 3, 36, 4,off3, ang);
		StyleObj[Style].addChars( 0, 3, 37, 4,off3, ang);
		StyleObj[Style].addChars( 4, 4, 38,4,off,ang);
		StyleObj[Style].addChars( 0, 4, 48,4,off,ang);
		StyleObj[Style].addChars( 2, 4, 39,4,off1,ang);
		StyleObj[Style].addChars( 0, 5, 40, 4,off1, ang);
		StyleObj[Style].addChars( 4, 5, 41, 4,off1, ang);
		StyleObj[Style].addChars( 2, 6, 42,4,off,ang);
		StyleObj[Style].addChars( 4, 6, 43,4,off1,ang);
		StyleObj[Style].addChars( 2, 7, 44,4,off1,ang);
		StyleObj[Style].addChars( 0, 7, 45,4,off,ang);
		StyleObj[Style].addChars( 4, 8, 46,4,off3,ang);
		StyleObj[Style].addChars( 0, 8, 47,4,off3, ang);

		off4 = new Vector3(0f, 0.5f, 0f);	
		StyleObj[Style].addChars(2,5,54,4,off4,GD.ZERO);
		StyleObj[Style].addChars(2,11,0,4,GD.ZERO,GD.ZERO);
		// Slot 3 repeats the same layout again and closes its (2,5,X) entry with 55.
		Style = 3;
		StyleObj[Style].setStyleName(1);

		ang = new Vector3(0f, 180f,0f);
		StyleObj[Style].addChars( 4, 10, 8, 4,GD.ZERO, ang);
		StyleObj[Style].addChars( 2, 2, 16,4,downoff,ang);
		StyleObj[Style].addChars( 4, 2, 17,4,downoff1,ang);
		StyleObj[Style].addChars( 4, 3, 18, 4,downoff3, ang);
		StyleObj[Style].addChars( 0, 3, 15, 4,downoff3, ang);
		StyleObj[Style].addChars( 4, 4, 19, 4,downoff,ang);
		StyleObj[Style].addChars( 0, 4, 29, 4,downoff,ang);
		StyleObj[Style].addChars( 2, 4, 20,4,downoff1,ang);
		StyleObj[Style].addChars( 0, 5, 21, 4,downoff1, ang);
		StyleObj[Style].addChars( 4, 5, 22, 4,downoff1, ang);
		StyleObj[Style].addChars( 2, 6, 23,4,downoff,ang);
		StyleObj[Style].addChars( 4, 6, 24,4,downoff1,ang);
		StyleObj[Style].addChars( 2, 7, 25,4,downoff1,ang);
		StyleObj[Style].addChars( 0, 7, 26,4,downoff,ang);
		StyleObj[Style].addChars( 4, 8, 27,4,downoff3,ang);
		StyleObj[Style].addChars( 0, 8, 28,4,downoff3, ang);
		// 2nd pattern
		StyleObj[Style].addChars( 2, 2, 34,4,off,ang);
		StyleObj[Style].addChars( 4, 2, 35,4,off1,ang);
		StyleObj[Style].addChars( 4, 3, 36, 4,off3, ang);
		StyleObj[Style].addChars( 0, 3, 37, 4,off3, ang);
		StyleObj[Style].addChars( 4, 4, 38,4,off,ang);
		StyleObj[Style].addChars( 0, 4, 48,4,off,ang);
		StyleObj[Style].addChars( 2, 4, 39,4,off1,ang);
		StyleObj[Style].addChars( 0, 5, 40, 4,off1, ang);
		StyleObj[Style].addChars( 4, 5, 41, 4,off1, ang);
		StyleObj[Style].addChars( 2, 6, 42,4,off,ang);
		StyleObj[Style].addChars( 4, 6, 43,4,off1,ang);
		StyleObj[Style].addChars( 2, 7, 44,4,off1,ang);
		StyleObj[Style].addChars( 0, 7, 45,4,off,ang);
		StyleObj[Style].addChars( 4, 8, 46,4,off3,ang);
		StyleObj[Style].addChars( 0, 8, 47,4,off3, ang);

		off4 = new Vector3(0f, 0.5f, 0f);	
		StyleObj[Style].addChars(2,5,55,4,off4,GD.ZERO);
		StyleObj[Style].addChars(2,11,0,4,GD.ZERO,GD.ZERO);
		// Slots 4 to 6 switch to a sparser layout of eleven entries per block. In the first block,
		// the entries with third argument 8, 6 and 5 sit at off3, the origin, instead of a down
		// offset.
		Style = 4;
		StyleObj[Style].setStyleName(1);
		ang = new Vector3(0f, 180f,0f);
		StyleObj[Style].addChars( 4, 2, 17,4,downoff1,ang);
		StyleObj[Style].addChars( 2, 3, 18, 4,downoff3, ang);
		StyleObj[Style].addChars( 0, 3, 8, 4,off3, ang);
		StyleObj[Style].addChars( 4, 4, 6, 4,off3,ang);
		StyleObj[Style].addChars( 0, 4, 29, 4,downoff,ang);
		StyleObj[Style].addChars( 2, 4, 5, 4,off3,ang);
		StyleObj[Style].addChars( 0, 5, 21, 4,downoff1, ang);
		
		StyleObj[Style].addChars( 2, 6, 23,4,downoff,ang);
		
		StyleObj[Style].addChars( 0, 7, 25,4,downoff1,ang);
		StyleObj[Style].addChars( 4, 7, 26,4,downoff,ang);
		StyleObj[Style].addChars( 2, 8, 28,4,downoff1,ang);
		// 2nd........
		StyleObj[Style].addChars( 4, 2, 35,4,off1,ang);
		StyleObj[Style].addChars( 2, 3, 36, 4,off3, ang);
		// In this second block, the entries matching the first block's off3 entries use upOff. For
		// example, (0,3,8,off3 = (0,0,0)) pairs with (0,3,9,upOff = (0,3.5,0)), so these pairs are
		// 3.5 apart on y, not 6.8.
		StyleObj[Style].addChars( 0, 3, 9, 4,upOff, ang);
		StyleObj[Style].addChars( 4, 4, 7, 4,upOff,ang);
		StyleObj[Style].addChars( 0, 4, 48,4,off,ang);
		StyleObj[Style].addChars( 2, 4, 10, 4,upOff,ang);
		StyleObj[Style].addChars( 0, 5, 40, 4,off1, ang);
		
		StyleObj[Style].addChars( 2, 6, 42,4,off,ang);
		
		StyleObj[Style].addChars( 0, 7, 44,4,off1,ang);
		StyleObj[Style].addChars( 4, 7, 45,4,off3,ang);
		StyleObj[Style].addChars( 2, 8, 47,4,off1,ang);
		// Slot 4 restarts the 53, 54, 55 cycle for its (2,5,X) entry.
		off4 = new Vector3(0f, 0.5f, 0f);	
		StyleObj[Style].addChars(2,5,53,4,off4,GD.ZERO);
		StyleObj[Style].addChars(2,11,0,4,GD.ZERO,GD.ZERO);
		// Slot 5 matches slot 4 call for call except that its (2,5,X) entry uses 54.
		Style = 5;
		StyleObj[Style].setStyleName(1);
		ang = new Vector3(0f, 180f,0f);
		StyleObj[Style].addChars( 4, 2, 17,4,downoff1,ang);
		StyleObj[Style].addChars( 2, 3, 18, 4,downoff3, ang);
		StyleObj[Style].addChars( 0, 3, 8, 4,off3, ang);
		StyleObj[Style].addChars( 4, 4, 6, 4,off3,ang);
		StyleObj[Style].addChars( 0, 4, 29, 4,downoff,ang);
		StyleObj[Style].addChars( 2, 4, 5, 4,off3,ang);
		StyleObj[Style].addChars( 0, 5, 21, 4,downoff1, ang);
		
		StyleObj[Style].addChars( 2, 6, 23,4,downoff,ang);
		
		StyleObj[Style].addChars( 0, 7, 25,4,downoff1,ang);
		StyleObj[Style].addChars( 4, 7, 26,4,downoff,ang);
		StyleObj[Style].addChars( 2, 8, 28,4,downoff1,ang);
		// 2nd........
		StyleObj[Style].addChars( 4, 2, 35,4,off1,ang);
		StyleObj[Style].addChars( 2, 3, 36, 4,off3, ang);
		StyleObj[Style].addChars( 0, 3, 9, 4,upOff, ang);
		StyleObj[Style].addChars( 4, 4, 7, 4,upOff,ang);
		StyleObj[Style].addChars( 0, 4, 48,4,off,ang);
		StyleObj[Style].addChars( 2, 4, 10, 4,upOff,ang);
		StyleObj[Style].addChars( 0, 5, 40, 4,off1, ang);
		
		StyleObj[Style].addChars( 2, 6, 42,4,off,ang);
		
		StyleObj[Style].addChars( 0, 7, 44,4,off1,ang);
		StyleObj[Style].addChars( 4, 7, 45,4,off3,ang);
		StyleObj[Style].addChars( 2, 8, 47,4,off1,ang);
		off4 = new Vector3(0f, 0.5f, 0f);	
		StyleObj[Style].addChars(2,5,54,4,off4,GD.ZERO);
		StyleObj[Style].addChars(2,11,0,4,GD.ZERO,GD.ZERO);

		// Slot 6 matches slot 4 call for call except that its (2,5,X) entry uses 55.
		Style = 6;
		StyleObj[Style].setStyleName(1);
		ang = new Vector3(0f, 180f,0f);
		StyleObj[Style].addChars( 4, 2, 17,4,downoff1,ang);
		StyleObj[Style].addChars( 2, 3, 18, 4,downoff3, ang);
		StyleObj[Style].addChars( 0, 3, 8, 4,off3, ang);
		StyleObj[Style].addChars( 4, 4, 6, 4,off3,ang);
		StyleObj[Style].addChars( 0, 4, 29, 4,downoff,ang);
		StyleObj[Style].addChars( 2, 4, 5, 4,off3,ang);
		StyleObj[Style].addChars( 0, 5, 21, 4,downoff1, ang);
		
		StyleObj[Style].addChars( 2, 6, 23,4,downoff,ang);
		
		StyleObj[Style].addChars( 0, 7, 25,4,downoff1,ang);
		StyleObj[Style].addChars( 4, 7, 26,4,downoff,ang);
		StyleObj[Style].addChars( 2, 8, 28,4,downoff1,ang);
		// 2nd........
		StyleObj[Style].addChars( 4, 2, 35,4,off1,ang);
		StyleObj[Style].addChars( 2, 3, 36, 4,off3, ang);
		StyleObj[Style].addChars( 0, 3, 9, 4,upOff, ang);
		StyleObj[Style].addChars( 4, 4, 7, 4,upOff,ang);
		StyleObj[Style].addChars( 0, 4, 48,4,off,ang);
		StyleObj[Style].addChars( 2, 4, 10, 4,upOff,ang);
		StyleObj[Style].addChars( 0, 5, 40, 4,off1, ang);
		
		StyleObj[Style].addChars( 2, 6, 42,4,off,ang);
		
		StyleObj[Style].addChars( 0, 7, 44,4,off1,ang);
		StyleObj[Style].addChars( 4, 7, 45,4,off3,ang);
		StyleObj[Style].addChars( 2, 8, 47,4,off1,ang);
		off4 = new Vector3(0f, 0.5f, 0f);	
		StyleObj[Style].addChars(2,5,55,4,off4,GD.ZERO);
		StyleObj[Style].addChars(2,11,0,4,GD.ZERO,GD.ZERO);
		// Slots 7 to 9 hold thirteen entries per block and are the first to use 9 as the second
		// argument. The second block begins at (2,2,35,off). Most first-block entries use downoff;
		// downoff1 appears only at (4,5,22) and (0,8,76).
		Style = 7;
		StyleObj[Style].setStyleName(1);
		ang = new Vector3(0f, 180f,0f);
		StyleObj[Style].addChars( 2, 2, 17,4,downoff,ang);
		StyleObj[Style].addChars( 4, 3, 18, 4,downoff, ang);
		// This first-block entry uses off (0,0,-2) instead of a down offset. Its second-block
		// counterpart is (0,3,5,upOff), so the pair differs by 3.5 on y.
		StyleObj[Style].addChars( 0, 3, 8, 4,off, ang);
		StyleObj[Style].addChars( 4, 4, 31,4,downoff,ang);
		StyleObj[Style].addChars( 0, 4, 29, 4,downoff,ang);
		StyleObj[Style].addChars( 2, 5, 21, 4,downoff, ang);
		StyleObj[Style].addChars( 4, 5, 22, 4,downoff1,ang);
		StyleObj[Style].addChars( 0, 6, 23,4,downoff,ang);
		StyleObj[Style].addChars( 2, 7, 25,4,downoff,ang);
		StyleObj[Style].addChars( 4, 7, 26,4,downoff,ang);
		StyleObj[Style].addChars( 2, 8, 28,4,downoff,ang);
		// The 76 here pairs with 77 in the second block, both with the same first two arguments
		// (0,8) and z of +2.
		StyleObj[Style].addChars( 0, 8, 76,4,downoff1,ang);
		StyleObj[Style].addChars( 4, 9, 30,4,downoff,ang);
		StyleObj[Style].addChars( 2, 2, 35,4,off,ang);
		StyleObj[Style].addChars( 4, 3, 36, 4,off, ang);
		// This is the only upOff entry in each of slots 7 to 9.
		StyleObj[Style].addChars( 0, 3, 5, 4,upOff, ang);
		StyleObj[Style].addChars( 4, 4, 50,4,off,ang);
		StyleObj[Style].addChars( 0, 4, 48,4,off,ang);
		StyleObj[Style].addChars( 2, 5, 40, 4,off, ang);
		StyleObj[Style].addChars( 4, 5, 41, 4,off1,ang);
		StyleObj[Style].addChars( 0, 6, 42,4,off,ang);
		StyleObj[Style].addChars( 2, 7, 44,4,off,ang);
		StyleObj[Style].addChars( 4, 7, 45,4,off,ang);
		StyleObj[Style].addChars( 2, 8, 47,4,off,ang);
		StyleObj[Style].addChars( 0, 8, 77,4,off1, ang);
		StyleObj[Style].addChars( 4, 9, 49,4,off, ang);
	

		
		off4 = new Vector3(0f, 0.5f, 0f);	
		StyleObj[Style].addChars(2,5,53,4,off4,GD.ZERO);
		StyleObj[Style].addChars(2,11,0,4,GD.ZERO,GD.ZERO);
		// Slot 8 matches slot 7 call for call except that its (2,5,X) entry uses 54.
		Style = 8;
		StyleObj[Style].setStyleName(1);
		ang = new Vector3(0f, 180f,0f);
		StyleObj[Style].addChars( 2, 2, 17,4,downoff,ang);
		StyleObj[Style].addChars( 4, 3, 18, 4,downoff, ang);
		StyleObj[Style].addChars( 0, 3, 8, 4,off, ang);
		StyleObj[Style].addChars( 4, 4, 31,4,downoff,ang);
		StyleObj[Style].addChars( 0, 4, 29, 4,downoff,ang);
		StyleObj[Style].addChars( 2, 5, 21, 4,downoff, ang);
		StyleObj[Style].addChars( 4, 5, 22, 4,downoff1,ang);
		StyleObj[Style].addChars( 0, 6, 23,4,downoff,ang);
		StyleObj[Style].addChars( 2, 7, 25,4,downoff,ang);
		StyleObj[Style].addChars( 4, 7, 26,4,downoff,ang);
		StyleObj[Style].addChars( 2, 8, 28,4,downoff,ang);
		StyleObj[Style].addChars( 0, 8, 76,4,downoff1,ang);
		StyleObj[Style].addChars( 4, 9, 30,4,downoff,ang);
		StyleObj[Style].addChars( 2, 2, 35,4,off,ang);
		StyleObj[Style].addChars( 4, 3, 36, 4,off, ang);
		StyleObj[Style].addChars( 0, 3, 5, 4,upOff, ang);
		StyleObj[Style].addChars( 4, 4, 50,4,off,ang);
		StyleObj[Style].addChars( 0, 4, 48,4,off,ang);
		StyleObj[Style].addChars( 2, 5, 40, 4,off, ang);
		StyleObj[Style].addChars( 4, 5, 41, 4,off1,ang);
		StyleObj[Style].addChars( 0, 6, 42,4,off,ang);
		StyleObj[Style].addChars( 2, 7, 44,4,off,ang);
		StyleObj[Style].addChars( 4, 7, 45,4,off,ang);
		StyleObj[Style].addChars( 2, 8, 47,4,off,ang);
		StyleObj[Style].addChars( 0, 8, 77,4,off1, ang);
		StyleObj[Style].addChars( 4, 9, 49,4,off, ang);
	

		
		off4 = new Vector3(0f, 0.5f, 0f);	
		StyleObj[Style].addChars(2,5,54,4,off4,GD.ZERO);
		StyleObj[Style].addChars(2,11,0,4,GD.ZERO,GD.ZERO);
		// Slot 9 matches slot 7 call for call except that its (2,5,X) entry uses 55.
		Style = 9;
		StyleObj[Style].setStyleName(1);
		ang = new Vector3(0f, 180f,0f);
		StyleObj[Style].addChars( 2, 2, 17,4,downoff,ang);
		StyleObj[Style].addChars( 4, 3, 18, 4,downoff, ang);
		StyleObj[Style].addChars( 0, 3, 8, 4,off, ang);
		StyleObj[Style].addChars( 4, 4, 31,4,downoff,ang);
		StyleObj[Style].addChars( 0, 4, 29, 4,downoff,ang);
		StyleObj[Style].addChars( 2, 5, 21, 4,downoff, ang);
		StyleObj[Style].addChars( 4, 5, 22, 4,downoff1,ang);
		StyleObj[Style].addChars( 0, 6, 23,4,downoff,ang);
		StyleObj[Style].addChars( 2, 7, 25,4,downoff,ang);
		StyleObj[Style].addChars( 4, 7, 26,4,downoff,ang);
		StyleObj[Style].addChars( 2, 8, 28,4,downoff,ang);
		StyleObj[Style].addChars( 0, 8, 76,4,downoff1,ang);
		StyleObj[Style].addChars( 4, 9, 30,4,downoff,ang);
		StyleObj[Style].addChars( 2, 2, 35,4,off,ang);
		StyleObj[Style].addChars( 4, 3, 36, 4,off, ang);
		StyleObj[Style].addChars( 0, 3, 5, 4,upOff, ang);
		StyleObj[Style].addChars( 4, 4, 50,4,off,ang);
		StyleObj[Style].addChars( 0, 4, 48,4,off,ang);
		StyleObj[Style].addChars( 2, 5, 40, 4,off, ang);
		StyleObj[Style].addChars( 4, 5, 41, 4,off1,ang);
		StyleObj[Style].addChars( 0, 6, 42,4,off,ang);
		StyleObj[Style].addChars( 2, 7, 44,4,off,ang);
		StyleObj[Style].addChars( 4, 7, 45,4,off,ang);
		StyleObj[Style].addChars( 2, 8, 47,4,off,ang);
		StyleObj[Style].addChars( 0, 8, 77,4,off1, ang);
		StyleObj[Style].addChars( 4, 9, 49,4,off, ang);
	

		
		off4 = new Vector3(0f, 0.5f, 0f);	
		StyleObj[Style].addChars(2,5,55,4,off4,GD.ZERO);
		StyleObj[Style].addChars(2,11,0,4,GD.ZERO,GD.ZERO);
		// Slots 10 to 12 hold sixteen entries per block. Three entries in each block share the
		// second argument 4, with third arguments 6, 29 and 5 in the first block and 7, 48 and 10
		// in the second.
		Style = 10;
		StyleObj[Style].setStyleName(1);
		ang = new Vector3(0f, 180f,0f);
		StyleObj[Style].addChars( 0, 2, 17,4,downoff,ang);
		StyleObj[Style].addChars( 4, 2, 19,4,downoff,ang);
		StyleObj[Style].addChars( 2, 3, 18, 4,downoff, ang);
		StyleObj[Style].addChars( 0, 3, 8, 4,off3, ang);
		StyleObj[Style].addChars( 4, 4, 6, 4,off1,ang);
		StyleObj[Style].addChars( 2, 4, 29, 4,downoff,ang);
		StyleObj[Style].addChars( 0, 4, 5, 4,off3,ang);
		StyleObj[Style].addChars( 0, 5, 21, 4,downoff, ang);
		StyleObj[Style].addChars( 4, 5, 22, 4,downoff,ang);
		StyleObj[Style].addChars( 0, 6, 23,4,downoff,ang);
		StyleObj[Style].addChars( 2, 6, 31, 4,downoff1,ang);
		StyleObj[Style].addChars( 4, 7, 25,4,downoff,ang);
		StyleObj[Style].addChars( 0, 7, 26,4,downoff,ang);
		StyleObj[Style].addChars( 2, 8, 28,4,downoff,ang);
		// In these blocks the calls are not sorted by second argument: (0,9,76) comes before
		// (4,8,30) here, and the second block keeps the same order.
		StyleObj[Style].addChars( 0, 9, 76,4,downoff,ang);
		StyleObj[Style].addChars( 4, 8, 30,4,downoff1,ang);
		// 2nd pattern........
		StyleObj[Style].addChars( 0, 2, 35,4,off,ang);
		StyleObj[Style].addChars( 4, 2, 38, 4,off,ang);
		StyleObj[Style].addChars( 2, 3, 36, 4,off, ang);
		// As in slots 4 to 6, the entries with third argument 9, 7 and 10 sit at upOff. Their
		// first-block counterparts, 8, 6 and 5, sit at off3 or off1.
		StyleObj[Style].addChars( 0, 3, 9, 4,upOff, ang);
		StyleObj[Style].addChars( 4, 4, 7, 4,upOff,ang);
		StyleObj[Style].addChars( 2, 4, 48, 4,off,ang);
		StyleObj[Style].addChars( 0, 4, 10, 4,upOff,ang);
		StyleObj[Style].addChars( 0, 5, 40, 4,off, ang);
		StyleObj[Style].addChars( 4, 5, 41, 4,off,ang);
		StyleObj[Style].addChars( 0, 6, 42,4,off,ang);
		StyleObj[Style].addChars( 2, 6, 50,4,off1,ang);
		StyleObj[Style].addChars( 4, 7, 44,4,off,ang);
		StyleObj[Style].addChars( 0, 7, 45,4,off,ang);
		StyleObj[Style].addChars( 2, 8, 47,4,off,ang);
		StyleObj[Style].addChars( 0, 9, 77,4,off,ang);
		StyleObj[Style].addChars( 4, 8, 49, 4,off1,ang);

		
		off4 = new Vector3(0f, 0.5f, 0f);	
		StyleObj[Style].addChars(2,5,53,4,off4,GD.ZERO);
		StyleObj[Style].addChars(2,11,0,4,GD.ZERO,GD.ZERO);
		// Slot 11 matches slot 10 call for call except that its (2,5,X) entry uses 54.
		Style = 11;
		StyleObj[Style].setStyleName(1);
		ang = new Vector3(0f, 180f,0f);
		StyleObj[Style].addChars( 0, 2, 17,4,downoff,ang);
		StyleObj[Style].addChars( 4, 2, 19,4,downoff,ang);
		StyleObj[Style].addChars( 2, 3, 18, 4,downoff, ang);
		StyleObj[Style].addChars( 0, 3, 8, 4,off3, ang);
		StyleObj[Style].addChars( 4, 4, 6, 4,off1,ang);
		StyleObj[Style].addChars( 2, 4, 29, 4,downoff,ang);
		StyleObj[Style].addChars( 0, 4, 5, 4,off3,ang);
		StyleObj[Style].addChars( 0, 5, 21, 4,downoff, ang);
		StyleObj[Style].addChars( 4, 5, 22, 4,downoff,ang);
		StyleObj[Style].addChars( 0, 6, 23,4,downoff,ang);
		StyleObj[Style].addChars( 2, 6, 31, 4,downoff1,ang);
		StyleObj[Style].addChars( 4, 7, 25,4,downoff,ang);
		StyleObj[Style].addChars( 0, 7, 26,4,downoff,ang);
		StyleObj[Style].addChars( 2, 8, 28,4,downoff,ang);
		StyleObj[Style].addChars( 0, 9, 76,4,downoff,ang);
		StyleObj[Style].addChars( 4, 8, 30,4,downoff1,ang);
		// 2nd pattern........
		StyleObj[Style].addChars( 0, 2, 35,4,off,ang);
		StyleObj[Style].addChars( 4, 2, 38, 4,off,ang);
		StyleObj[Style].addChars( 2, 3, 36, 4,off, ang);
		StyleObj[Style].addChars( 0, 3, 9, 4,upOff, ang);
		StyleObj[Style].addChars( 4, 4, 7, 4,upOff,ang);
		StyleObj[Style].addChars( 2, 4, 48, 4,off,ang);
		StyleObj[Style].addChars( 0, 4, 10, 4,upOff,ang);
		StyleObj[Style].addChars( 0, 5, 40, 4,off, ang);
		StyleObj[Style].addChars( 4, 5, 41, 4,off,ang);
		StyleObj[Style].addChars( 0, 6, 42,4,off,ang);
		StyleObj[Style].addChars( 2, 6, 50,4,off1,ang);
		StyleObj[Style].addChars( 4, 7, 44,4,off,ang);
		StyleObj[Style].addChars( 0, 7, 45,4,off,ang);
		StyleObj[Style].addChars( 2, 8, 47,4,off,ang);
		StyleObj[Style].addChars( 0, 9, 77,4,off,ang);
		StyleObj[Style].addChars( 4, 8, 49, 4,off1,ang);

		
		off4 = new Vector3(0f, 0.5f, 0f);	
		StyleObj[Style].addChars(2,5,54,4,off4,GD.ZERO);
		StyleObj[Style].addChars(2,11,0,4,GD.ZERO,GD.ZERO);
		// Slot 12 matches slot 10 call for call except that its (2,5,X) entry uses 55.
		Style = 12;
		StyleObj[Style].setStyleName(1);
		ang = new Vector3(0f, 180f,0f);
		StyleObj[Style].addChars( 0, 2, 17,4,downoff,ang);
		StyleObj[Style].addChars( 4, 2, 19,4,downoff,ang);
		StyleObj[Style].addChars( 2, 3, 18, 4,downoff, ang);
		StyleObj[Style].addChars( 0, 3, 8, 4,off3, ang);
		StyleObj[Style].addChars( 4, 4, 6, 4,off1,ang);
		StyleObj[Style].addChars( 2, 4, 29, 4,downoff,ang);
		StyleObj[Style].addChars( 0, 4, 5, 4,off3,ang);
		StyleObj[Style].addChars( 0, 5, 21, 4,downoff, ang);
		StyleObj[Style].addChars( 4, 5, 22, 4,downoff,ang);
		StyleObj[Style].addChars( 0, 6, 23,4,downoff,ang);
		StyleObj[Style].addChars( 2, 6, 31, 4,downoff1,ang);
		StyleObj[Style].addChars( 4, 7, 25,4,downoff,ang);
		StyleObj[Style].addChars( 0, 7, 26,4,downoff,ang);
		StyleObj[Style].addChars( 2, 8, 28,4,downoff,ang);
		StyleObj[Style].addChars( 0, 9, 76,4,downoff,ang);
		StyleObj[Style].addChars( 4, 8, 30,4,downoff1,ang);
		// 2nd pattern........
		StyleObj[Style].addChars( 0, 2, 35,4,off,ang);
		StyleObj[Style].addChars( 4, 2, 38, 4,off,ang);
		StyleObj[Style].addChars( 2, 3, 36, 4,off, ang);
		StyleObj[Style].addChars( 0, 3, 9, 4,upOff, ang);
		StyleObj[Style].addChars( 4, 4, 7, 4,upOff,ang);
		StyleObj[Style].addChars( 2, 4, 48, 4,off,ang);
		StyleObj[Style].addChars( 0, 4, 10, 4,upOff,ang);
		StyleObj[Style].addChars( 0, 5, 40, 4,off, ang);
		StyleObj[Style].addChars( 4, 5, 41, 4,off,ang);
		StyleObj[Style].addChars( 0, 6, 42,4,off,ang);
		StyleObj[Style].addChars( 2, 6, 50,4,off1,ang);
		StyleObj[Style].addChars( 4, 7, 44,4,off,ang);
		StyleObj[Style].addChars( 0, 7, 45,4,off,ang);
		StyleObj[Style].addChars( 2, 8, 47,4,off,ang);
		StyleObj[Style].addChars( 0, 9, 77,4,off,ang);
		StyleObj[Style].addChars( 4, 8, 49, 4,off1,ang);

		
		off4 = new Vector3(0f, 0.5f, 0f);	
		StyleObj[Style].addChars(2,5,55,4,off4,GD.ZERO);
		StyleObj[Style].addChars(2,11,0,4,GD.ZERO,GD.ZERO);
		// Slots 13 to 15 hold seventeen entries per block. The pair (0,4) appears twice in each
		// block, with third arguments 29 and 5 in the first and 48 and 7 in the second. The second
		// argument 9 also appears twice.
		Style = 13;
		StyleObj[Style].setStyleName(1);
		
		ang = new Vector3(0f, 180f,0f);


		// Unlike slots 10 to 12, the two opening entries here use different z: downoff at -2 and
		// downoff1 at +2.
		StyleObj[Style].addChars( 0, 2, 17,4,downoff, ang);
		StyleObj[Style].addChars( 4, 2, 19,4,downoff1, ang); 


		StyleObj[Style].addChars( 2, 3, 18, 4,downoff, ang); 
		StyleObj[Style].addChars( 4, 4, 6, 4,off3,ang);
		StyleObj[Style].addChars( 0, 4, 29,4,downoff1,ang);
		StyleObj[Style].addChars( 0, 4, 5, 4,off3, ang);
		StyleObj[Style].addChars( 0, 5, 21,4,downoff,ang);
		StyleObj[Style].addChars( 4, 5, 22,4,downoff,ang);
		StyleObj[Style].addChars( 2, 5, 31,4,downoff1,ang);
		StyleObj[Style].addChars( 0, 6, 23,4,downoff3,ang);
		StyleObj[Style].addChars( 4, 6, 24,4,downoff3,ang);
		StyleObj[Style].addChars( 0, 7, 25,4,downoff1,ang);
		StyleObj[Style].addChars( 2, 7, 26,4,downoff,ang);
		StyleObj[Style].addChars( 2, 8, 28,4,downoff,ang);
		StyleObj[Style].addChars( 0, 8, 76,4,downoff,ang);
		StyleObj[Style].addChars( 4, 9, 30,4,downoff,ang);
		// This (0,9,33) entry has its counterpart at (0,9,52) in the second block. The pair also
		// appears in slots 14 and 15.
		StyleObj[Style].addChars( 0, 9, 33,4,downoff,ang);
		//2nd Pattern
		StyleObj[Style].addChars( 0, 2, 35,4,off,ang);
		StyleObj[Style].addChars( 4, 2, 38, 4,off1, ang); 
		StyleObj[Style].addChars( 2, 3, 36, 4,off, ang); 
		// The upOff entries keep the third arguments 10 and 7 but swap first arguments compared
		// with slots 4 to 6, which use (2,4,10) and (4,4,7).
		StyleObj[Style].addChars( 4, 4, 10, 4,upOff,ang);
		StyleObj[Style].addChars( 0, 4, 48,4,off1,ang);
		StyleObj[Style].addChars( 0, 4, 7, 4,upOff, ang);
		StyleObj[Style].addChars( 0, 5, 40,4,off,ang);
		StyleObj[Style].addChars( 4, 5, 41,4,off,ang);
		StyleObj[Style].addChars( 2, 5, 50,4,off1,ang);
		StyleObj[Style].addChars( 0, 6, 42,4,off3,ang);
		StyleObj[Style].addChars( 4, 6, 43,4,off3,ang);
		StyleObj[Style].addChars( 0, 7, 44,4,off1,ang);
		StyleObj[Style].addChars( 2, 7, 45,4,off,ang); 
		StyleObj[Style].addChars( 2, 8, 47,4,off,ang);
		StyleObj[Style].addChars( 0, 8, 77,4,off,ang); 
		StyleObj[Style].addChars( 4, 9, 49,4,off,ang);
		StyleObj[Style].addChars( 0, 9, 52,4,off,ang);
		
		
		// Slot 13 restarts the 53, 54, 55 cycle for its (2,5,X) entry.
		off4 = new Vector3(0f, 0.5f, 0f);	
		StyleObj[Style].addChars(2,5,53,4,off4,GD.ZERO);
		StyleObj[Style].addChars(2,11,0,4,GD.ZERO,GD.ZERO);

		// Slot 14 takes the two blocks of slot 13 unchanged and uses 54 in its (2,5,X) entry.
		Style = 14;
		StyleObj[Style].setStyleName(1);
		
		ang = new Vector3(0f, 180f,0f);


		StyleObj[Style].addChars( 0, 2, 17,4,downoff, ang);
		StyleObj[Style].addChars( 4, 2, 19,4,downoff1, ang); 


		StyleObj[Style].addChars( 2, 3, 18, 4,downoff, ang); 
		StyleObj[Style].addChars( 4, 4, 6, 4,off3,ang);
		StyleObj[Style].addChars( 0, 4, 29,4,downoff1,ang);
		StyleObj[Style].addChars( 0, 4, 5, 4,off3, ang);
		StyleObj[Style].addChars( 0, 5, 21,4,downoff,ang);
		StyleObj[Style].addChars( 4, 5, 22,4,downoff,ang);
		StyleObj[Style].addChars( 2, 5, 31,4,downoff1,ang);
		StyleObj[Style].addChars( 0, 6, 23,4,downoff3,ang);
		StyleObj[Style].addChars( 4, 6, 24,4,downoff3,ang);
		StyleObj[Style].addChars( 0, 7, 25,4,downoff1,ang);
		StyleObj[Style].addChars( 2, 7, 26,4,downoff,ang);
		StyleObj[Style].addChars( 2, 8, 28,4,downoff,ang);
		StyleObj[Style].addChars( 0, 8, 76,4,downoff,ang);
		StyleObj[Style].addChars( 4, 9, 30,4,downoff,ang);
		StyleObj[Style].addChars( 0, 9, 33,4,downoff,ang);
		//2nd Pattern
		StyleObj[Style].addChars( 0, 2, 35,4,off,ang);
		StyleObj[Style].addChars( 4, 2, 38, 4,off1, ang); 
		StyleObj[Style].addChars( 2, 3, 36, 4,off, ang); 
		StyleObj[Style].addChars( 4, 4, 10, 4,upOff,ang);
		StyleObj[Style].addChars( 0, 4, 48,4,off1,ang);
		StyleObj[Style].addChars( 0, 4, 7, 4,upOff, ang);
		StyleObj[Style].addChars( 0, 5, 40,4,off,ang);
		StyleObj[Style].addChars( 4, 5, 41,4,off,ang);
		StyleObj[Style].addChars( 2, 5, 50,4,off1,ang);
		StyleObj[Style].addChars( 0, 6, 42,4,off3,ang);
		StyleObj[Style].addChars( 4, 6, 43,4,off3,ang);
		StyleObj[Style].addChars( 0, 7, 44,4,off1,ang);
		StyleObj[Style].addChars( 2, 7, 45,4,off,ang); 
		StyleObj[Style].addChars( 2, 8, 47,4,off,ang);
		StyleObj[Style].addChars( 0, 8, 77,4,off,ang); 
		StyleObj[Style].addChars( 4, 9, 49,4,off,ang);
		StyleObj[Style].addChars( 0, 9, 52,4,off,ang);
		
		
		off4 = new Vector3(0f, 0.5f, 0f);	
		StyleObj[Style].addChars(2,5,54,4,off4,GD.ZERO);
		StyleObj[Style].addChars(2,11,0,4,GD.ZERO,GD.ZERO);
		
		off4 = new Vector3(0f, 0.5f, 0f);	
		StyleObj[Style].addChars(2,5,54,4,off4,GD.ZERO);
		StyleObj[Style].addChars(2,11,0,4,GD.ZERO,GD.ZERO);

		// Slot 15 repeats the blocks of slot 13 and uses 55 in its (2,5,X) entry.
		Style = 15;
		StyleObj[Style].setStyleName(1);
		
		ang = new Vector3(0f, 180f,0f);


		StyleObj[Style].addChars( 0, 2, 17,4,downoff, ang);
		StyleObj[Style].addChars( 4, 2, 19,4,downoff1, ang); 


		StyleObj[Style].addChars( 2, 3, 18, 4,downoff, ang); 
		StyleObj[Style].addChars( 4, 4, 6, 4,off3,ang);
		StyleObj[Style].addChars( 0, 4, 29,4,downoff1,ang);
		StyleObj[Style].addChars( 0, 4, 5, 4,off3, ang);
		StyleObj[Style].addChars( 0, 5, 21,4,downoff,ang);
		StyleObj[Style].addChars( 4, 5, 22,4,downoff,ang);
		StyleObj[Style].addChars( 2, 5, 31,4,downoff1,ang);
		StyleObj[Style].addChars( 0, 6, 23,4,downoff3,ang);
		StyleObj[Style].addChars( 4, 6, 24,4,downoff3,ang);
		StyleObj[Style].addChars( 0, 7, 25,4,downoff1,ang);
		StyleObj[Style].addChars( 2, 7, 26,4,downoff,ang);
		StyleObj[Style].addChars( 2, 8, 28,4,downoff,ang);
		StyleObj[Style].addChars( 0, 8, 76,4,downoff,ang);
		StyleObj[Style].addChars( 4, 9, 30,4,downoff,ang);
		StyleObj[Style].addChars( 0, 9, 33,4,downoff,ang);
		//2nd Pattern
		StyleObj[Style].addChars( 0, 2, 35,4,off,ang);
		StyleObj[Style].addChars( 4, 2, 38, 4,off1, ang); 
		StyleObj[Style].addChars( 2, 3, 36, 4,off, ang); 
		StyleObj[Style].addChars( 4, 4, 10, 4,upOff,ang);
		StyleObj[Style].addChars( 0, 4, 48,4,off1,ang);
		StyleObj[Style].addChars( 0, 4, 7, 4,upOff, ang);
		StyleObj[Style].addChars( 0, 5, 40,4,off,ang);
		StyleObj[Style].addChars( 4, 5, 41,4,off,ang);
		StyleObj[Style].addChars( 2, 5, 50,4,off1,ang);
		StyleObj[Style].addChars( 0, 6, 42,4,off3,ang);
		StyleObj[Style].addChars( 4, 6, 43,4,off3,ang);
		StyleObj[Style].addChars( 0, 7, 44,4,off1,ang);
		StyleObj[Style].addChars( 2, 7, 45,4,off,ang); 
		StyleObj[Style].addChars( 2, 8, 47,4,off,ang);
		StyleObj[Style].addChars( 0, 8, 77,4,off,ang); 
		StyleObj[Style].addChars( 4, 9, 49,4,off,ang);
		StyleObj[Style].addChars( 0, 9, 52,4,off,ang);
		
		
		off4 = new Vector3(0f, 0.5f, 0f);	
		StyleObj[Style].addChars(2,5,55,4,off4,GD.ZERO);
		StyleObj[Style].addChars(2,11,0,4,GD.ZERO,GD.ZERO);

		// From slot 16 through slot 35, each slot gets only a name, one (2,5,X) entry at (0,0.5,0)
		// and the common closing entry. X follows X = Style + 40, so slot 16 gets 56.
		Style = 16;
		StyleObj[Style].setStyleName(1);
		ang = new Vector3(0f, 180f,0f);
		off4 = new Vector3(0f, 0.5f, 0f);	
		StyleObj[Style].addChars(2,5,56,4,off4,GD.ZERO);
		StyleObj[Style].addChars(2,11,0,4,GD.ZERO,GD.ZERO);
		Style = 17;
		StyleObj[Style].setStyleName(1);
		ang = new Vector3(0f, 180f,0f);
		off4 = new Vector3(0f, 0.5f, 0f);	
		StyleObj[Style].addChars(2,5,57,4,off4,GD.ZERO);
		StyleObj[Style].addChars(2,11,0,4,GD.ZERO,GD.ZERO);
		Style = 18;
		StyleObj[Style].setStyleName(1);
		ang = new Vector3(0f, 180f,0f);
		off4 = new Vector3(0f, 0.5f, 0f);	
		StyleObj[Style].addChars(2,5,58,4,off4,GD.ZERO);
		StyleObj[Style].addChars(2,11,0,4,GD.ZERO,GD.ZERO);
		Style = 19;
		StyleObj[Style].setStyleName(1);
		ang = new Vector3(0f, 180f,0f);
		off4 = new Vector3(0f, 0.5f, 0f);	
		StyleObj[Style].addChars(2,5,59,4,off4,GD.ZERO);
		StyleObj[Style].addChars(2,11,0,4,GD.ZERO,GD.ZERO);
		// Slot 20 gets 60 by the same Style + 40 rule.
		Style = 20;
		StyleObj[Style].setStyleName(1);
		ang = new Vector3(0f, 180f,0f);
		off4 = new Vector3(0f, 0.5f, 0f);	
		StyleObj[Style].addChars(2,5,60,4,off4,GD.ZERO);
		StyleObj[Style].addChars(2,11,0,4,GD.ZERO,GD.ZERO);
		Style = 21;
		StyleObj[Style].setStyleName(1);
		ang = new Vector3(0f, 180f,0f);
		off4 = new Vector3(0f, 0.5f, 0f);	
		StyleObj[Style].addChars(2,5,61,4,off4,GD.ZERO);
		StyleObj[Style].addChars(2,11,0,4,GD.ZERO,GD.ZERO);
		Style = 22;
		StyleObj[Style].setStyleName(1);
		ang = new Vector3(0f, 180f,0f);
		off4 = new Vector3(0f, 0.5f, 0f);	
		StyleObj[Style].addChars(2,5,62,4,off4,GD.ZERO);
		StyleObj[Style].addChars(2,11,0,4,GD.ZERO,GD.ZERO);
		Style = 23;
		StyleObj[Style].setStyleName(1);
		ang = new Vector3(0f, 180f,0f);
		off4 = new Vector3(0f, 0.5f, 0f);	
		StyleObj[Style].addChars(2,5,63,4,off4,GD.ZERO);
		StyleObj[Style].addChars(2,11,0,4,GD.ZERO,GD.ZERO);
		Style = 24;
		StyleObj[Style].setStyleName(1);
		ang = new Vector3(0f, 180f,0f);
		off4 = new Vector3(0f, 0.5f, 0f);	
		StyleObj[Style].addChars(2,5,64,4,off4,GD.ZERO);
		StyleObj[Style].addChars(2,11,0,4,GD.ZERO,GD.ZERO);
		// Slot 25 gets 65, continuing the run without gaps.
		Style = 25;
		StyleObj[Style].setStyleName(1);
		ang = new Vector3(0f, 180f,0f);
		off4 = new Vector3(0f, 0.5f, 0f);	
		StyleObj[Style].addChars(2,5,65,4,off4,GD.ZERO);
		StyleObj[Style].addChars(2,11,0,4,GD.ZERO,GD.ZERO);
		Style = 26;
		StyleObj[Style].setStyleName(1);
		ang = new Vector3(0f, 180f,0f);
		off4 = new Vector3(0f, 0.5f, 0f);	
		StyleObj[Style].addChars(2,5,66,4,off4,GD.ZERO);
		StyleObj[Style].addChars(2,11,0,4,GD.ZERO,GD.ZERO);
		Style = 27;
		StyleObj[Style].setStyleName(1);
		ang = new Vector3(0f, 180f,0f);
		off4 = new Vector3(0f, 0.5f, 0f);	
		StyleObj[Style].addChars(2,5,67,4,off4,GD.ZERO);
		StyleObj[Style].addChars(2,11,0,4,GD.ZERO,GD.ZERO);
		Style = 28;
		StyleObj[Style].setStyleName(1);
		ang = new Vector3(0f, 180f,0f);
		off4 = new Vector3(0f, 0.5f, 0f);	
		StyleObj[Style].addChars(2,5,68,4,off4,GD.ZERO);
		StyleObj[Style].addChars(2,11,0,4,GD.ZERO,GD.ZERO);
		// Slot 29 gets 69.
		Style = 29;
		StyleObj[Style].setStyleName(1);
		ang = new Vector3(0f, 180f,0f);
		off4 = new Vector3(0f, 0.5f, 0f);	
		StyleObj[Style].addChars(2,5,69,4,off4,GD.ZERO);
		StyleObj[Style].addChars(2,11,0,4,GD.ZERO,GD.ZERO);
		Style = 30;
		StyleObj[Style].setStyleName(1);
		ang = new Vector3(0f, 180f,0f);
		off4 = new Vector3(0f, 0.5f, 0f);	
		StyleObj[Style].addChars(2,5,70,4,off4,GD.ZERO);
		StyleObj[Style].addChars(2,11,0,4,GD.ZERO,GD.ZERO);
		Style = 31;
		StyleObj[Style].setStyleName(1);
		ang = new Vector3(0f, 180f,0f);
		off4 = new Vector3(0f, 0.5f, 0f);	
		StyleObj[Style].addChars(2,5,71,4,off4,GD.ZERO);
		StyleObj[Style].addChars(2,11,0,4,GD.ZERO,GD.ZERO);
		// Slot 32 continues the rule, giving 72, but spells the value as the constant TUTORIAL1.
		Style = 32;
		StyleObj[Style].setStyleName(1);
		ang = new Vector3(0f, 180f,0f);
		off4 = new Vector3(0f, 0.5f, 0f);	
		// TUTORIAL1 is 72, so this call gets the same arguments as it would with a literal.
		StyleObj[Style].addChars(2,5,TUTORIAL1,4,off4,GD.ZERO);
		StyleObj[Style].addChars(2,11,0,4,GD.ZERO,GD.ZERO);
		Style = 33;
		StyleObj[Style].setStyleName(1);
		ang = new Vector3(0f, 180f,0f);
		off4 = new Vector3(0f, 0.5f, 0f);	
		// TUTORIAL2 is 73, which is slot 33 plus 40, the same as in the neighbouring slots.
		StyleObj[Style].addChars(2,5,TUTORIAL2,4,off4,GD.ZERO);
		StyleObj[Style].addChars(2,11,0,4,GD.ZERO,GD.ZERO);
		Style = 34;
		StyleObj[Style].setStyleName(1);
		ang = new Vector3(0f, 180f,0f);
		off4 = new Vector3(0f, 0.5f, 0f);	
		// Slot 34 goes back to a literal, 74, still following Style + 40.
		StyleObj[Style].addChars(2,5,74,4,off4,GD.ZERO);
		StyleObj[Style].addChars(2,11,0,4,GD.ZERO,GD.ZERO);
		Style = 35;
		StyleObj[Style].setStyleName(1);
		ang = new Vector3(0f, 180f,0f);
		off4 = new Vector3(0f, 0.5f, 0f);	
		// Slot 35 is the last slot filled. Its 75 ends the run 56 to 75, and Style keeps 35 after
		// the method returns.
		StyleObj[Style].addChars(2,5,75,4,off4,GD.ZERO);
		StyleObj[Style].addChars(2,11,0,4,GD.ZERO,GD.ZERO);
}
}
