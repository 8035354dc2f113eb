/*
 * Supplies hard-coded tile tables per stage: ReturnTileState picks one of twenty string arrays by
 * stage number and hands it back through its ref parameter. Each call builds a fresh array, so the
 * caller can change the one it receives without affecting later calls. A stage outside 1 to 20
 * matches no case and leaves the caller's array reference as it was. Before choosing a table, the
 * method also copies the two grid sizes from PlayerManager into this object's fields.
 */
using UnityEngine;

/// <summary>
/// Between calls it holds no state except the two size fields; every table is rebuilt inside
/// ReturnTileState.
/// </summary>
public class Tema_3_SetTileState : MonoBehaviour {

	/// <summary>
	/// Copied from PlayerManager.Instance.MX_Size each time ReturnTileState runs; Start does not
	/// set it.
	/// </summary>
	private float MX_Size;
	/// <summary>
	/// Refreshed on the same call as MX_Size, so both hold PlayerManager's values from the latest
	/// lookup.
	/// </summary>
	private float MY_Size;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// ArrayToRotate is passed by ref because each case replaces the array object itself, not its
	/// contents; only a ref parameter lets that new reference reach the caller. Stage is matched
	/// against the case labels 1 to 20.
	/// </summary>
	public void ReturnTileState(int Stage, ref string[] ArrayToRotate)
		{
		// 현재 플레이어 인스턴스를 받아 옴
		MX_Size = PlayerManager.Instance.MX_Size;
		// Both sizes are read before the switch, so they update even when Stage matches no case.
		MY_Size = PlayerManager.Instance.MY_Size;
		// 스테이지 별 가변 타일의 위치와 타입을 반환하는 함수
		switch(Stage)
		{
		// Case 1 is the smallest table: 25 entries, written five per line, with "Right" at index
		// 21 (4 × 5 + 1, counting from zero).
		case 1:		ArrayToRotate = new string[25]{"None", "_26", "_25", "_56", "None"
													  ,"_12", "_15", "_135", "_45", "None"
													  ,"None", "_34", "_34", "_56", "_45"
													  ,"None", "_13", "_246", "_246", "None"
													  ,"None", "Right", "_34", "_35", "None"
														};
					// The explicit size 25 makes the compiler reject the initializer if an entry
					// is added or dropped. The unsized tables below get their length from their
					// entries instead.
					break;

		// Stage 2 gives no size, so its length comes from the initializer: five lines of five plus
		// a short line of three, 28 entries, the first five all "None".
		case 2:		ArrayToRotate = new string[]{"None", "None", "None", "None", "None",
													 "_26", "_15", "None", "None", "_12",
													 "_135", "_46", "None", "_14", "_135",
													 "None", "None", "_1", "_25", "_5",
													 "_2", "_25", "_25", "_4", "None",
													 "None", "None", "None"};
					// Every case ends in break, because C# forbids falling through from one
					// non-empty case into the next; each table therefore stands alone.
					break;

		// Stage 3 also has 28 entries, with "Right" at index 25, the first entry of its short
		// final line.
		case 3:		ArrayToRotate = new string[]{"None", "None", "None", "None", "None", 
													 "_12", "_16", "None", "None", "_23",
													 "_15", "_14", "_26", "_14", "_25",
													 "_4", "_2", "_23", "_135", "None",
													 "_34", "_25", "_3", "None", "None",
													 "Right", "None", "None"};
					// Stages 13 and 14 also share a length (91), and stages 17 through 20 all have
					// 112.
					break;

		// Stage 4 declares size 40, eight full lines of five, and its "Right" entry sits at index
		// 37 (7 × 5 + 2).
		case 4:		ArrayToRotate = new string[40]{"None", "_12", "_25", "_56", "None", 
													 "_23", "_135", "_135", "_46", "None", 
													 "None", "None", "_24", "_135", "None", 
													 "None", "None", "_12", "_45", "_6",
													 "None", "None", "_12", "_246", "_46",
													 "None", "None", "_246", "_34", "None",
													 "None", "None", "_23", "_34", "None",
													 "None", "None", "Right", "None", "None"};
					// Lengths do not grow steadily with the stage: 40 here and 42 for stage 5,
					// then 66, 70, 66, 63 and 60 for stages 6 to 10.
					break;

		// Stage 5: 42 entries, eight lines of five and a final pair. No "Right" or "Back" entry
		// appears in it.
		case 5:		ArrayToRotate = new string[]{"None", "_12", "None", "_56", "None", 
													 "None", "_13", "_135", "_56", "_46", 
													 "None", "None", "_12", "_25", "_15",
													 "_34", "None", "None", "_23", "_135",
													 "_246", "_45", "_15", "None", "None",
													 "None", "_246", "_246", "_45", "_56",
													 "None", "_23", "_15", "_46", "_45",
													 "None", "None", "None", "_4", "None",
													 "_35", "None"};
					// Like stages 2 and 3, this table's length is not a multiple of five: 42
					// leaves a remainder of 2.
					break;

		// Stage 6: 66 entries, thirteen lines of five plus one trailing "None".
		case 6:		ArrayToRotate = new string[]{"None", "_16", "_56", "None", "None",
													 "None", "_13", "_135", "_16", "None",
			                                         "None", "None", "None", "_24", "_135",
			                                         "None", "None", "None", "None", "_13",
			                                         "_246", "_14", "None", "None", "None",
			                                         "_12", "_26", "_46", "_46", "None",
			                                         "None", "_12", "_246", "_36", "None",
			                                         "None", "None", "None", "_24", "_135",
			                                         "None", "None", "None", "_13", "None",
			                                         "_45", "None", "None", "None", "None",
			                                         "_24", "_34", "_246", "_5", "None",
			                                         "None", "_23", "_36", "None", "None",
			                                         "None", "None", "None", "_4", "_35",
			                                         "None"};
					// Stage 8 below has the same 66-entry length as this table.
					break;

		// Stage 7: 70 entries in fourteen full lines. "Right" is at index 65, the start of the
		// last line, and "_3" follows it.
		case 7:		ArrayToRotate = new string[]{"None", "None", "_6", "None", "_1",
													 "None", "None", "None", "_36", "None",
			                                         "None", "_46", "None", "None", "None",
			                                         "_26", "_14", "None", "_23", "_14",
			                                         "None", "_13", "None", "_16", "_35",
			                                         "None", "_14", "None", "_13", "_46",
			                                         "_135", "_246", "_246", "_135", "_46",
			                                         "_34", "None", "_246", "_13", "None",
			                                         "_34", "None", "None", "_24", "_35",
			                                         "None", "_24", "_36", "None", "None",
			                                         "_34", "None", "None", "_34", "None",
			                                         "None", "None", "None", "_4", "None",
			                                         "_36", "None", "None", "None", "None",
			                                         "Right", "_3", "None", "None", "None"};
					// At 70 entries, stage 7 is longer than each of stages 8, 9 and 10 that
					// follow.
					break;

		// Stage 8: 66 entries. Its last full line and the trailing entry are all "None", and it
		// has no "Right" or "Back" entry.
		case 8:		ArrayToRotate = new string[]{"None", "None", "None", "None", "None",
													 "None", "None", "_26", "_16", "None",
			                                         "None", "None", "None", "_16", "_246",
			                                         "_45", "None", "None", "_13", "_246",
			                                         "_23", "_56", "None", "None", "_23",
			                                         "_35", "None", "_246", "_14", "None",
			                                         "_13", "None", "_36", "None", "_14",
			                                         "None", "None", "_12", "_135", "None",
			                                         "_23", "_46", "None", "_24", "_15",
			                                         "_135", "None", "None", "None", "None",
			                                         "_14", "_246", "_35", "None", "None",
			                                         "None", "_24", "_34", "None", "None",
			                                         "None", "None", "None", "None", "None",
			                                         "None"};
					// Stage 8 reuses stage 6's length, so a length check alone cannot tell those
					// two tables apart.
					break;

		// Stage 9: 63 entries, twelve lines of five plus three, with "Right" at index 56 (11 × 5 +
		// 1).
		case 9:		ArrayToRotate = new string[]{"None", "_2", "_1", "_12", "_15",
													 "None", "None", "_1", "None", "_246",
			                                         "_135", "_45", "None", "None", "None",
			                                         "_14", "_135", "None", "_34", "None",
			                                         "None", "None", "_34", "_56", "None",
			                                         "_246", "_14", "None", "None", "None",
			                                         "_46", "_246", "_13", "None", "_46",
			                                         "None", "_13", "_34", "None", "_246",
			                                         "_36", "None", "None", "_23", "_14",
			                                         "None", "_13", "_34", "None", "_3",
			                                         "None", "_246", "_23", "_46", "None",
			                                         "None", "Right", "_2", "_35", "_45",
			                                         "_35", "None", "None"};
					// The final line of stage 9 holds three entries, so 63 leaves a remainder of 3
					// when divided by five.
					break;

		// Stage 10: exactly 60 entries in twelve full lines, with no "Right" or "Back" entry.
		case 10:	ArrayToRotate = new string[]{"None", "None", "None", "None", "None",
													 "None", "None", "None", "_26", "_16",
			                                         "None", "None", "None", "None", "_36",
			                                         "_15", "_45", "None", "None", "_16",
			                                         "_13", "_135", "_56", "None", "None",
			                                         "_36", "_135", "_246", "_135", "_15",
			                                         "_23", "_13", "_246", "_246", "_25",
			                                         "_46", "None", "_12", "_135", "_246",
			                                         "_36", "_35", "None", "_14", "_16",
			                                         "_25", "_45", "None", "None", "None",
			                                         "_34", "_35", "_35", "None", "None",
			                                         "None", "_23", "_34", "None", "None"};
					// Stage 10 is the shortest table from stage 6 onward.
					break;

		// Stage 11: 70 entries in fourteen full lines, the same length as stage 7, again with no
		// "Right" or "Back" entry.
		case 11:	ArrayToRotate = new string[]{"None", "None", "_12", "_26", "_15",
													 "None", "None", "None", "None", "_13",
			                                         "None", "_16", "None", "None", "None",
			                                         "_12", "_35", "_12", "_56", "None",
			                                         "None", "None", "_14", "None", "_36",
			                                         "None", "_46", "None", "None", "_23",
			                                         "_246", "_135", "_25", "_135", "_56",
			                                         "None", "_14", "None", "_46", "None",
			                                         "_46", "None", "None", "None", "_14",
			                                         "None", "_45", "_25", "_14", "None",
			                                         "None", "_13", "None", "_34", "None",
			                                         "_46", "None", "None", "None", "_14",
			                                         "_135", "None", "_36", "None", "None",
			                                         "None", "_24", "_45", "_35", "None"};
					// Every table from stage 12 on has more entries than any table for stages 1 to
					// 11, whose largest is 70.
					break;

		// Stage 12 is the only table containing "Back_L", at index 46 (9 × 5 + 1). Its 77 entries
		// end with a line of two.
		case 12:	ArrayToRotate = new string[]{"None", "None", "None", "_26", "None",
													 "_16", "None", "None", "None", "_12",
			                                         "_36", "_246", "_14", "None", "None",
			                                         "None", "_26", "_246", "_25", "None",
			                                         "_46", "None", "_23", "_135", "None",
			                                         "None", "_246", "_45", "None", "_36",
			                                         "None", "_246", "_25", "_135", "None",
			                                         "_13", "None", "_36", "None", "None",
			                                         "_14", "None", "_12", "_246", "_135",
			                                         "None", "Back_L", "None", "_46", "_14",
			                                         "None", "_14", "None", "_26", "_13",
			                                         "_45", "None", "_14", "None", "_246",
			                                         "_135", "None", "_46", "None", "_4",
			                                         "_135", "None", "None", "_36", "None",
			                                         "None", "None", "_3", "_45", "_23",
			                                         "_34", "None"};
					// Apart from "None", the tables use the underscore-prefixed codes plus the
					// three entries "Right", "Back_L" and "Back".
					break;

		// Stage 13: 91 entries, eighteen lines of five plus one. Its final full line and trailing
		// entry are all "None".
		case 13:	ArrayToRotate = new string[]{"None", "None", "None", "None", "None",
													 "None", "None", "None", "_26", "_15",
			                                         "_26", "_15", "None", "None", "None",
			                                         "_3", "None", "None", "None", "_4",
			                                         "None", "None", "_246", "_135", "_246",
			                                         "_135", "None", "None", "None", "_36",
			                                         "None", "None", "None", "_14", "None",
			                                         "_23", "_25", "_25", "None", "_56",
			                                         "_15", "None", "_13", "None", "_14",
			                                         "None", "_16", "None", "_46", "None",
			                                         "_23", "_14", "_35", "_45", "_35",
			                                         "None", "None", "_34", "None", "_34",
			                                         "None", "_34", "None", "None", "None",
			                                         "None", "_24", "_35", "None", "None",
			                                         "None", "None", "_34", "None", "_34",
			                                         "None", "None", "None", "None", "_24",
			                                         "_35", "None", "None", "None", "None",
			                                         "None", "None", "None", "None", "None",
			                                         "None"};
					// Stage 13 opens with eight "None" entries before its first underscore code at
					// index 8.
					break;

		// Stage 14 also has 91 entries. Apart from "None", it uses only the underscore-prefixed
		// codes.
		case 14:	ArrayToRotate = new string[]{"None", "_12", "_25", "_56", "_15",
													 "None", "None", "_13", "_36", "_135",
			                                         "None", "_16", "None", "None", "None",
			                                         "_24", "None", "_12", "_135", "_46",
			                                         "None", "None", "None", "None", "_14",
			                                         "_246", "_15", "None", "None", "None",
			                                         "None", "None", "_246", "_25", "_46",
			                                         "_26", "_2", "_12", "_35", "None",
			                                         "_14", "_45", "_13", "None", "None",
			                                         "_34", "None", "None", "_34", "_14",
			                                         "None", "_12", "_246", "_25", "_35",
			                                         "None", "None", "_24", "_35", "_16",
			                                         "None", "None", "None", "None", "_23",
			                                         "_23", "_45", "None", "None", "None",
			                                         "None", "None", "_24", "None", "_45",
			                                         "_15", "None", "None", "None", "_34",
			                                         "None", "_4", "None", "None", "None",
			                                         "None", "None", "_24", "_23", "_25",
			                                         "None"};
			
			        // Stage 14's trailing single entry is "None", as in stages 6, 8, 13 and 16.
			        break;
		
		// Stage 15: 105 entries in twenty-one full lines. None of its entries is "Right" or
		// "Back".
		case 15:	ArrayToRotate = new string[]{"None", "None", "None", "None", "None",
													 "None", "None", "None", "_26", "_16",
			                                         "None", "None", "None", "None", "None",
			                                         "_36", "_135", "_14", "None", "None",
			                                         "None", "_23", "_246", "_135", "_15",
			                                         "None", "None", "None", "_23", "_46",
			                                         "None", "_246", "_45", "None", "None",
			                                         "None", "_246", "_35", "None", "_14",
			                                         "None", "None", "None", "_23", "_34",
			                                         "None", "None", "_46", "None", "None",
			                                         "_246", "_24", "_36", "_135", "None",
			                                         "None", "None", "_13", "None", "_14",
			                                         "None", "_46", "None", "_23", "_246",
			                                         "_36", "_24", "_12", "_45", "None",
			                                         "None", "_13", "_16", "None", "_14",
			                                         "_46", "None", "None", "None", "_12",
			                                         "_35", "_135", "None", "None", "None",
			                                         "None", "_34", "_246", "_135", "_4",
			                                         "None", "None", "None", "_14", "None",
			                                         "_34", "None", "None", "None", "None",
			                                         "None", "_4", "_35", "None", "None"};
					// Each table from stage 15 on has more than 100 entries.
					break;
		
		// Stage 16: 106 entries, twenty-one lines of five plus one trailing "None". Its last two
		// full lines are also all "None".
		case 16:	ArrayToRotate = new string[]{"None", "None", "None", "None", "None",
													 "None", "None", "None", "None", "_6",
			                                         "_1", "None", "None", "None", "None",
			                                         "None", "_36", "None", "_16", "None",
			                                         "None", "None", "_26", "_45", "_26",
			                                         "_45", "None", "None", "None", "_3",
			                                         "None", "None", "None", "_16", "None",
			                                         "_23", "_24", "_25", "_25", "None",
			                                         "_15", "None", "_13", "None", "_13",
			                                         "None", "_36", "None", "_46", "_14",
			                                         "None", "_246", "_135", "None", "_16",
			                                         "None", "_23", "_246", "_135", "None",
			                                         "_246", "_135", "_45", "_13", "None",
			                                         "_246", "_135", "None", "_36", "None",
			                                         "None", "_12", "_135", "None", "_246",
			                                         "_35", "None", "None", "_23", "_246",
			                                         "_135", "_56", "None", "None", "None",
			                                         "None", "_34", "None", "_34", "None",
			                                         "None", "None", "None", "_4", "_3",
			                                         "None", "None", "None", "None", "None",
			                                         "None", "None", "None", "None", "None",
			                                         "None"};
					// Stage 16 is one entry longer than stage 15 because of that single trailing
					// "None".
					break;

		// Stage 17: 112 entries, twenty-two lines of five plus two, with "Right" at index 107 (21
		// × 5 + 2).
		case 17:	ArrayToRotate = new string[]{"None", "_12", "_56", "None", "_12",
													 "_15", "None", "_26", "_135", "None",
			                                         "None", "_246", "_45", "None", "_13",
			                                         "None", "_14", "None", "_36", "None",
			                                         "_46", "_14", "_135", "_246", "_135",
			                                         "_246", "_35", "None", "None", "_34",
			                                         "_246", "_25", "_13", "_135", "None",
			                                         "_13", "_36", "None", "None", "_46",
			                                         "_16", "None", "_13", "_246", "_46",
			                                         "None", "_13", "_246", "_46", "_23",
			                                         "_135", "None", "None", "_246", "_46",
			                                         "None", "_13", "_46", "_14", "None",
			                                         "_36", "_25", "_56", "_34", "None",
			                                         "_26", "_135", "None", "None", "None",
			                                         "None", "_24", "_135", "_246", "_4",
			                                         "_36", "None", "None", "_36", "_246",
			                                         "_14", "_135", "None", "None", "None",
			                                         "_16", "_35", "None", "_34", "_14",
			                                         "None", "None", "_23", "_135", "None",
			                                         "_14", "_45", "None", "None", "_3",
			                                         "_45", "None", "None", "_36", "None",
			                                         "None", "None", "Right", "_2", "_35",
			                                         "None", "None"};
					// Stages 17 through 20 share this length of 112, so their index ranges match
					// exactly, 0 to 111.
					break;

		// Stage 18: 112 entries, starting with ten "None" entries. "Right" closes its twenty-first
		// line at index 104 (20 × 5 + 4).
		case 18:	ArrayToRotate = new string[]{"None", "None", "None", "None", "None",
													 "None", "None", "None", "None", "None",
			                                         "_12", "_16", "None", "None", "None",
			                                         "None", "None", "_26", "_135", "None",
			                                         "_14", "_15", "None", "None", "_12",
			                                         "_246", "_135", "_246", "_135", "_45",
			                                         "None", "None", "_13", "_46", "None",
			                                         "None", "None", "_14", "_46", "None",
			                                         "_14", "None", "_36", "_14", "None",
			                                         "_34", "None", "None", "None", "_24",
			                                         "_25", "_135", "_246", "_135", "_46",
			                                         "None", "None", "_14", "None", "_12",
			                                         "_246", "_246", "_45", "None", "None",
			                                         "None", "_14", "_36", "_46", "_45",
			                                         "None", "_46", "None", "None", "_12",
			                                         "_34", "_34", "_246", "_56", "None",
			                                         "None", "None", "_13", "_15", "_246",
			                                         "_46", "_45", "None", "None", "_23",
			                                         "None", "_135", "None", "_45", "None",
			                                         "None", "None", "_23", "_23", "_35",
			                                         "_35", "_35", "None", "None", "Right",
			                                         "None", "None", "None", "None", "None",
			                                         "None", "None"};
					// After "Right", the remaining seven entries of stage 18, indexes 105 to 111,
					// are all "None".
					break;

		// Stage 19: 112 entries, with no "Right" or "Back" entry.
		case 19:	ArrayToRotate = new string[]{"None", "_16", "None", "None", "_16",
													 "_56", "_25", "_15", "None", "_26",
			                                         "None", "_15", "None", "None", "_13",
			                                         "_46", "None", "_26", "_246", "_25",
			                                         "None", "_246", "_14", "_25", "_45",
			                                         "_14", "None", "None", "_13", "_246",
			                                         "_25", "_135", "_36", "None", "None",
			                                         "_26", "_25", "None", "None", "None",
			                                         "_46", "None", "_13", "None", "None",
			                                         "_246", "_246", "_56", "_135", "_246",
			                                         "_24", "_46", "None", "_26", "_45",
			                                         "None", "None", "_14", "None", "_23",
			                                         "_25", "_135", "_135", "_15", "_246",
			                                         "_23", "_45", "_135", "_46", "_45",
			                                         "None", "_12", "_135", "None", "None",
			                                         "_246", "_246", "_36", "_35", "None",
			                                         "_246", "_246", "_45", "None", "None",
			                                         "None", "_23", "_246", "_12", "_135",
			                                         "_34", "_45", "None", "None", "_36",
			                                         "_34", "_45", "None", "None", "None",
			                                         "_24", "None", "_34", "_35", "_25",
			                                         "_24", "_25", "_35", "_35", "_45",
			                                         "None", "None"};
					// Stage 19 ends with a pair of "None" entries at indexes 110 and 111.
					break;

		// Stage 20, the last case, holds 112 entries and ends with "Back" at index 111; it is the
		// only plain "Back" in any table.
		case 20:	ArrayToRotate = new string[]{"None", "_12", "_26", "_15", "None",
													 "None", "None", "None", "None", "None",
			                                         "_26", "_16", "_56", "None", "_23",
			                                         "_246", "_135", "_45", "None", "None",
			                                         "None", "None", "None", "_26", "_23",
			                                         "_15", "_56", "None", "None", "_12",
			                                         "_25", "_135", "_46", "None", "None",
			                                         "None", "None", "_16", "_246", "None",
			                                         "_45", "None", "None", "_246", "_246",
			                                         "_34", "None", "None", "None", "None",
			                                         "_23", "_246", "_25", "_135", "None",
			                                         "None", "None", "_36", "_24", "_36",
			                                         "_15", "_14", "None", "None", "_13",
			                                         "_246", "_45", "None", "_46", "None",
			                                         "_36", "None", "_13", "None", "_246",
			                                         "_45", "_56", "_135", "_246", "_36",
			                                         "None", "_13", "_56", "None", "_23",
			                                         "None", "None", "_246", "None", "_12",
			                                         "_56", "_246", "_135", "_35", "None",
			                                         "_23", "_56", "None", "_23", "_25",
			                                         "_25", "_34", "_35", "_25", "_24",
			                                         "_23", "_24", "_45", "_23", "_45",
			                                         "None", "Back"};
					// A Stage above 20, or zero or negative, leaves the switch with no assignment,
					// so the caller keeps the array it passed in.
					break;

		}
	}
}
