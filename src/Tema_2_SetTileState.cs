/*
 * Holds a second set of twenty stage layouts: ReturnTileState takes a stage number and replaces
 * the caller's string array with a new literal array of tile tokens. It has the same shape and
 * calling rules as Tema_1_SetTileState, including copying two size values from
 * PlayerManager.Instance before choosing a case. The layouts here are generally longer, and most
 * hold only None and underscore-prefixed tokens. Only stages 9 and 11 contain Right, and only
 * stage 14 contains Back. Start and Update are empty, so nothing happens until another script
 * calls ReturnTileState.
 */
using Assets.Asset_Main.Asset_Scripts;
using UnityEngine;

/// <summary>
/// Has no per-frame behavior of its own. A caller needs a reference to this component to request a
/// layout.
/// </summary>
public class Tema_2_SetTileState : MonoBehaviour
{
    /// <summary>
    /// Refreshed from PlayerManager.Instance on every ReturnTileState call. Both stay 0 until the
    /// first call.
    /// </summary>
    private float MX_Size;
    private float MY_Size;
    
	// Use this for initialization
	void Start ()
    {
		
	}
	
	// Update is called once per frame
	void Update ()
    {
	
	}

    /// <summary>
    /// Same contract as the other table. A matched Stage from 1 to 20 assigns a new array through
    /// the ref parameter, so caller edits never leak into later calls. Any other Stage leaves the
    /// argument exactly as passed, null included.
    /// </summary>
    public void ReturnTileState(int Stage, ref string[] ArrayToRotate)
    {
        // Runs before the switch, so a missing PlayerManager.Instance fails the call even for an
        // unmatched Stage.
        MX_Size = PlayerManager.Instance.MX_Size;
        MY_Size = PlayerManager.Instance.MY_Size;

        // No default case: stage numbers outside 1 to 20 fall through without touching
        // ArrayToRotate. A caller that needs a fallback must prepare it before calling.
        switch (Stage)
        {
            case 1:

                // Stage 1 holds twenty entries and, unlike stage 1 in the first table, no
                // direction word. Every entry is None or an underscore token.
                ArrayToRotate = new string[]
                {
                    "None", "_26", "_25", "_15",
                    "None", "_12", "_135", "None",
                    "_14", "None", "None", "_24",
                    "_23", "_246", "_45", "None",
                    "_34", "_35", "_35", "None"
                };

                return;

            case 2:

                // Thirty entries, written as five rows of six.
                ArrayToRotate = new string[]
                {
                    "None", "_12", "_16", "None", "None", "_13",
                    "_246", "_46", "_56", "None", "None", "_24",
                    "_135", "_135", "None", "None", "_24", "_246",
                    "_45", "None", "None", "None", "_12", "_36",
                    "None", "None", "None", "_34", "None", "None"
                };

                return;

            case 3:

                // Twenty-eight entries, the same count as stages 4 and 5. Equal counts do not make
                // the layouts equal: the token order differs in each.
                ArrayToRotate = new string[]
                {
                    "None", "None", "None", "None", "None",
                    "_12", "_56", "None", "None", "_12",
                    "_135", "_45", "_23", "_56", "_36",
                    "_46", "None", "_14", "_35", "_36",
                    "None", "None", "_5", "None", "None",
                    "None", "None", "None"
                };

                return;

            case 4:

                // Twenty-eight entries, with _1 at index 4 as the first non-None token.
                ArrayToRotate = new string[]
                {
                    "None", "None", "None", "None", "_1",
                    "None", "_15", "None", "_12", "_135",
                    "_246", "_45", "_24", "_25", "_135",
                    "None", "None", "_12", "_15", "_46",
                    "_3", "_35", "None", "None", "None",
                    "None", "None", "None"
                };

                return;

            case 5:
                // Twenty-eight entries, with _26 at index 4 as the first non-None token.
                ArrayToRotate = new string[]
                {
                    "None", "None", "None", "None", "_26",
                    "None", "None", "None", "_13", "_12",
                    "_15", "None", "_1", "_135", "None",
                    "None", "None", "_36", "_25", "_36",
                    "_2", "_25", "_5", "None", "None",
                    "None", "None", "None"
                };

                return;

            case 6:

                // Thirty-six entries: six rows of five as written, then a final row of six.
                ArrayToRotate = new string[]
                {
                    "None", "None", "None", "None", "_12",
                    "_1", "_16", "None", "_1", "None",
                    "_14", "_56", "_24", "_135", "_35",
                    "None", "None", "_24", "_35", "None",
                    "None", "_36", "None", "None", "None",
                    "_36", "_46", "None", "_2", "_25",
                    "_5", "None", "None", "None", "None", "None"
                };

                return;

            case 7:

                // Forty-two entries, ending in a run of seven None values.
                ArrayToRotate = new string[]
                {
                    "None", "None", "None", "None", "None",
                    "None", "_1", "_15", "None", "None",
                    "None", "None", "_13", "_35", "_16",
                    "None", "None", "None", "None", "_46",
                    "_15", "_6", "None", "None", "None",
                    "_13", "_135", "_24", "_14", "_5",
                    "None", "_23", "_25", "_23", "_35",
                    "None", "None", "None", "None", "None", "None", "None"
                };

                return;

            case 8:

                // Forty-five entries, written mostly in rows of four with a closing row of five.
                ArrayToRotate = new string[]
                {
                    "None", "None", "None", "None",
                    "None", "None", "_2", "_15",
                    "None", "None", "None", "_26",
                    "_56", "_46", "None", "_12",
                    "_34", "_135", "_45", "None",
                    "None", "_246", "_24", "_135",
                    "None", "_12", "_35", "None",
                    "_46", "None", "None", "_34",
                    "_16", "_36", "None", "None",
                    "_34", "_45", "None", "None",
                    "None", "None", "None", "None", "None"
                };

                return;

            case 9:

                // Forty-five entries, and one of only two layouts in this table with a direction
                // word: Right sits at index 41. The written rows vary from four to six entries, so
                // the index comes from counting the flat order: 4 + 5 + 4 + 4 + 4 + 4 + 5 + 4 + 6
                // = 40 entries come before the final row, whose second entry is Right.
                ArrayToRotate = new string[]
                {
                    "None", "None", "None", "None",
                    "None", "None", "_16", "_16", "None",
                    "None", "None", "_23", "_135",
                    "_56", "None", "None", "_12",
                    "_135", "_45", "None", "None",
                    "_36", "_36", "_246", "_45",
                    "_26", "_35", "_24", "_35", "None",
                    "_2", "_36", "_135", "_5",
                    "None", "_24", "_34", "_34", "None", "None",
                    "None", "Right", "None", "None", "None"
                };

                return;

            case 10:

                // Fifty-four entries with no direction word. The last seven entries are all None.
                ArrayToRotate = new string[]
                {
                    "None", "None", "None", "None",
                    "None", "None", "None", "None", "_6",
                    "_15", "None", "None", "None",
                    "None", "_26", "_135", "_56", "None",
                    "None", "_36", "_135", "_135",
                    "_46", "None", "None", "_13",
                    "_246", "_6", "_25", "None", "_23",
                    "_135", "_16", "_26", "_36",
                    "None", "None", "_14", "_16", "_14", "_56",
                    "None", "None", "_24", "None", "_45", "None",
                    "None", "None", "None", "None", "None", "None", "None"
                };

                return;

            case 11:

                // Sixty entries, with Right at index 54: the rows before it hold 4 + 5 + 5 + 5 + 5
                // + 5 + 5 + 6 + 5 + 7 = 52 entries, and Right is the third entry of the next row.
                ArrayToRotate = new string[]
                {
                    "None", "None", "None", "None",
                    "None", "None", "_16", "_16", "None",
                    "None", "None", "None", "_12", "_246",
                    "_15", "None", "None", "None", "_23",
                    "_26", "_246", "_25", "_56", "None",
                    "None", "_23", "_35", "_135", "_135",
                    "_14", "None", "None", "None", "_246",
                    "_135", "_45", "None", "_26", "_26", "_12",
                    "_16", "_45", "_13", "_135", "_135",
                    "_246", "_35", "None", "None", "_24", "_23", "_34",
                    "_35", "None", "Right", "None",
                    "None", "None", "None", "None"
                };

                return;

            case 12:

                // Fifty entries. Indexes 16 to 18 hold three consecutive _246 tokens.
                ArrayToRotate = new string[]
                {
                    "None", "_26", "_12", "_16", "None", "_23",
                    "_135", "_135", "_15", "None", "None", "_135",
                    "_14", "None", "_56", "_24", "_246", "_246", "_246",
                    "_46", "None", "_13", "_246", "_14", "_35",
                    "None", "_14", "None", "_56", "None", "None",
                    "None", "_34", "_46", "None", "None", "_23", "None",
                    "_45", "None", "None", "None", "_34", "_35",
                    "None", "None", "None", "None", "None", "None"
                };

                return;

            case 13:

                // A long layout with no direction word. Its written rows range from one entry to
                // ten, so positions have to be counted in flat order, not by row.
                ArrayToRotate = new string[]
                {
                    "None", "_2", "_12", "_16",
                    "None", "None", "None", "_1", "None", "_246", "_46",
                    "_25", "_15", "None", "None", "_12",
                    "_56", "_45", "_135", "None", "_46",
                    "None", "_13", "None", "None", "_246",
                    "_135", "None", "None", "_23", "_14",
                    "_16", "_25", "_34", "_45", "_13", "None", "_34",
                    "_135", "None", "None", "_46", "None", "_4",
                    "_135", "None", "_246", "_15", "_35", "None", "None", "_4",
                    "_135", "None", "None", "None", "None",
                    "None", "None", "None", "_24", "None",
                    "None"
                };

                return;

            case 14:

                // The only layout in either table that contains Back, at index 6 of 63 entries. It
                // is also the only stage here where a word entry appears this early in the
                // sequence.
                ArrayToRotate = new string[]
                {
                    "None", "_1", "None", "None", "None", "None", "Back",
                    "_13", "_15", "None", "None", "None", "_26", "_56",
                    "_23", "_46", "_45", "None", "None", "_13",
                    "_135", "_46", "_246", "_46", "None", "_13",
                    "None", "_56", "_13", "None", "_56", "None", "_16",
                    "None", "_45", "_24", "_135", "None", "_26",
                    "_26", "_4", "None", "None", "_12", "_246",
                    "_23", "_135", "_4", "None", "None", "_24",
                    "_14", "_135", "_35", "None", "None", "None",
                    "None", "_23", "_34", "_35", "None", "None"
                };

                return;

            case 15:

                // Seventy-two entries (7 + 8 + 7 + 8 + 7 + 7 + 8 + 8 + 7 + 5 as written) with no
                // direction word.
                ArrayToRotate = new string[]
                {
                    "None", "None", "None", "None", "None", "None", "None",
                    "None", "_6", "_1", "None", "None", "None", "None", "_1",
                    "None", "_14", "None", "None", "_13", "_246", "_15",
                    "_45", "None", "None", "None", "_36", "None", "_13", "None",
                    "None", "_13", "_246", "_135", "_14", "None", "None",
                    "None", "_46", "None", "_26", "_45", "_13", "_135",
                    "_246", "_13", "_46", "_46", "None", "_12", "_34", "None",
                    "None", "_45", "None", "_34", "_6", "_23", "_36", "None",
                    "None", "None", "None", "_14", "_14", "None", "None",
                    "None", "_24", "_45", "_45", "None"
                };

                return;

            case 16:

                // No direction word. The layout ends with a run of ten None values after the last
                // two _34 tokens.
                ArrayToRotate = new string[]
                {
                    "None", "None", "None", "None", "None", "None",
                    "None", "None", "_16", "_56", "None", "None", "None",
                    "None", "_16", "_135", "_14", "None", "None",
                    "_16", "_14", "_16", "_45", "None",
                    "None", "_13", "_34", "_246", "None", "_15",
                    "_13", "_25", "_24", "_36", "_135", "_45",
                    "None", "_14", "None", "_34", "None", "_46",
                    "None", "_24", "_135", "_15", "_36", "None", "None", "None",
                    "None", "_3", "_35", "None", "None", "None",
                    "_34", "_34", "None", "None", "None", "None", "None", "None", "None", "None"
                };

                return;

            case 17:

                // Opens with _12 at index 1 and closes with a run of eleven None values.
                ArrayToRotate = new string[]
                {
                    "None", "_12", "_15", "_56", "_15", "None", "None", "_13",
                    "_246", "_135", "_135", "_135", "_56", "None", "_3", "_135",
                    "_16", "_25", "_135", "_14", "_56", "_23", "_15",
                    "_45", "None", "_24", "_56", "_46", "None", "_14",
                    "_135", "None", "None", "_46", "_45", "None", "_34",
                    "_46", "None", "_13", "_36", "None", "None", "None", "_14",
                    "_56", "_13", "_36", "None", "None", "None", "_24", "_36", "_34", "None", "None",
                    "None", "None", "None", "_24", "_34", "None", "None", "None", "None", "None", "None", "None", "None", "None", "None"
                };

                return;

            case 18:

                // Starts with nine leading None values before the first token, _26, at index 9.
                ArrayToRotate = new string[]
                {
                    "None", "None", "None", "None", "None", "None", "None",
                    "None", "None", "_26", "_15", "None", "None", "None", "None",
                    "None", "_36", "None", "_16", "None", "None", "None", "_23", "_15",
                    "_35", "_45", "None", "None", "None", "_6", "None", "_13", "None",
                    "_4", "None", "_36", "None", "_2", "_45", "None", "_46", "None",
                    "_13", "_246", "_135", "None", "_246", "_13", "_56", "_14", "None",
                    "_24", "_36", "None", "_46", "None", "None", "_14", "None", "None",
                    "None", "_36", "None", "None", "_12", "_3", "_25", "_3", "None",
                    "None", "None", "None", "_34", "None", "_46", "None", "None",
                    "None", "None", "_24", "_35", "None", "None", "None", "None", "None", "None", "None", "None",
                    "None", "None", "None"
                };

                return;

            case 19:

                // Also starts with nine None values, then two consecutive _16 tokens at indexes 9
                // and 10.
                ArrayToRotate = new string[]
                {
                    "None", "None", "None", "None", "None", "None", "None",
                    "None", "None", "_16", "_16", "None", "None", "None", "None",
                    "None", "_36", "_34", "_15", "None", "None", "None", "_23",
                    "_25", "_135", "_45", "None", "None", "None", "_14",
                    "_135", "None", "_246", "None", "None", "None",
                    "_46", "_46", "_135", "_135", "None", "None", "None", "_13",
                    "None", "None", "_13", "_46", "None", "_13", "_13", "None",
                    "None", "_46", "_46", "None", "_23", "_135", "_46",
                    "None", "_23", "_36", "_46", "None", "_24", "_25",
                    "_135", "_135", "_36", "None", "None", "_23", "_35",
                    "_35", "_12", "_34", "None", "None", "_24", "_24",
                    "_34", "_34", "None", "None", "None", "None", "None", "None", "None", "None", "None"
                };

                return;

            case 20:

                // The longest literal in this table, written as a few very long rows. It holds no
                // direction word, and its final entries are a long run of None.
                ArrayToRotate = new string[]
                {
                    "None", "_16", "_56", "None", "_12", "_16", "None", "_26", "_35", "None", "None", "_246", "_14", "None", "_13", "None", "_246",
                    "_25", "_135", "None", "_4", "None", "_135", "None", "None", "_246", "_35", "None", "None", "_34", "_15", "None", "_26", "_35", "None", "_13", "None", "_12", "_35", "None", "_46", "None", "None",
                    "_14", "None", "_16", "None", "_36", "None", "None", "_14", "_135", "None", "_35", "None", "None", "None", "None", "_246", "_36", "_135", "None", "None", "None", "_36", "_34", "_24", "_14", "None",
                    "None", "None", "_12", "_36", "None", "_1", "_45", "None", "None", "None", "None", "None", "None", "None", "None", "None", "None", "_14", "None", "_35", "None", "None", "None", "None", "None", "None", "None", "None", "None", "None", "None",
                    "None", "None", "None", "None", "None"
                };

                // Like every case, this returns right after assigning. The switch has nothing
                // after it, so falling out of it for an unknown Stage simply ends the method.
                return;
        }
    }
}
