/*
 * Supplies the starting layout for one of twenty stages: given a stage number, ReturnTileState
 * replaces the caller's string array with a newly built literal array of tile tokens. Each layout
 * is a flat run of the word None, underscore-prefixed tokens such as _246, and one direction word,
 * which is Left in every stage except stage 16, where it is Right. Before picking a layout, the
 * method copies two size values from PlayerManager.Instance into fields. Start and Update are
 * empty, so the component only acts when another script calls ReturnTileState.
 */
using Assets.Asset_Main.Asset_Scripts;
using UnityEngine;

/// <summary>
/// A MonoBehaviour with no per-frame work, so it must be on a GameObject that a caller can reach.
/// Its one useful member is ReturnTileState.
/// </summary>
public class Tema_1_SetTileState : MonoBehaviour
{
    /// <summary>
    /// Overwritten from PlayerManager.Instance at the start of every ReturnTileState call, so they
    /// hold the values from the latest call. Before the first call they are 0.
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
    /// Works through the ref parameter instead of a return value: each matching case assigns a new
    /// array to ArrayToRotate, so the caller's variable points at a fresh copy. Editing it cannot
    /// change the layout a later call hands out. Stage is 1-based and only 1 to 20 are handled.
    /// </summary>
    public void ReturnTileState(int Stage, ref string [] ArrayToRotate)
    {
        // These reads come before the switch, so PlayerManager.Instance must already be set even
        // for a Stage that matches no case.
        MX_Size = PlayerManager.Instance.MX_Size;
        MY_Size = PlayerManager.Instance.MY_Size;

        // There is no default branch. For a Stage of 0, a negative value or 21 and above,
        // ArrayToRotate keeps whatever the caller passed in, including null.
        switch (Stage)
        {
            case 1:

                // Stage 1 is the shortest layout: six entries, five None followed by Left at index
                // 5.
                ArrayToRotate = new string[]
                {
                    "None", "None", "None", "None", "None",
                    "Left"
                };

                return;

            case 2:

                // Twelve entries, with Left at index 10 and the underscore tokens at indexes 3, 7
                // and 8.
                ArrayToRotate = new string[]
                {
                    "None", "None", "None", "_1", "None",
                    "None", "None", "_24", "_246", "None",
                    "Left", "None"
                };

                return;

            case 3:

                // Fifteen entries. Left sits at index 13, second from the end.
                ArrayToRotate = new string[]
                {
                    "None", "None", "None", "_1", "_6",
                    "None", "_2", "_5", "_4", "_2",
                    "_4", "None", "None", "Left", "None"
                };

                return;

            case 4:

                // Sixteen entries in two rows of eight as written. Left is at index 11, so the
                // direction word does not always sit near the end.
                ArrayToRotate = new string[]
                {
                    "None", "_26", "_16", "None", "_12", "_25", "_246", "_5",
                    "None", "_1", "_4", "Left", "None", "_3", "None", "None"
                };

                return;

            case 5:

                // Eighteen entries, with Left at index 15.
                ArrayToRotate = new string[]
                {
                    "None", "None", "None", "_14", "None",
                    "None", "_13", "_16", "None", "_1",
                    "_56", "_46", "_3", "_25", "_5",
                    "Left", "None", "None"
                };

                return;

            case 6:

                // Twenty entries, and Left is the very last one, at index 19.
                ArrayToRotate = new string[]
                {
                    "None", "None", "None", "None", "None", "_16", "_56", "None",
                    "None", "_16", "_56", "None", "_12", "_135", "None", "None",
                    "None", "_2", "None", "Left"
                };

                return;

            case 7:

                ArrayToRotate = new string[]
                {
                    "None", "None", "None", "_1", "_6",
                    "None", "None", "_16", "None", "None",
                    "None", "None", "_1", "_25", "_6",
                    "_2", "_5", "None", "None",
                    "Left", "None"
                };

                return;

            case 8:

                // Twenty entries. Left is at index 18, followed by one trailing None.
                ArrayToRotate = new string[]
                {
                    "None", "_1", "_15", "None", "_1", "_15",
                    "_246", "_6", "None", "_14", "None", "_6",
                    "None", "_24", "_45", "None", "None", "None",
                    "Left", "None"
                };

                return;

            case 9:

                // Twenty-five entries, ending with Left at index 24.
                ArrayToRotate = new string[]
                {
                    "None", "_26", "_16", "None", "None",
                    "_12", "_25", "_1", "None", "None",
                    "None", "_2", "_2", "_135", "_6",
                    "None", "_3", "_135", "_36", "None",
                    "None", "None", "None", "_34", "Left"
                };

                return;

            case 10:

                // Thirty-five entries in seven written rows of five. Left is the final entry, at
                // index 34.
                ArrayToRotate = new string[]
                {
                    "None", "_12", "_5", "None", "None",
                    "_23", "_1", "_5", "None", "None",
                    "None", "None", "_135", "None", "None",
                    "None", "None", "_246", "_6", "None",
                    "None", "None", "_2", "_1", "_6",
                    "None", "None", "_2", "None", "None",
                    "None", "None", "None", "None", "Left"
                };

                return;

            case 11:

                // Also thirty-five entries, but written as rows of 9, 10, 10 and 6. The row breaks
                // in the source carry no meaning: only the flat order reaches the caller.
                ArrayToRotate = new string[]
                {
                    "None", "None", "None", "None", "None", "None", "None", "_6", "None",
                    "None", "None", "_16", "_14", "_5", "None", "_12", "_14", "_6", "None",
                    "None", "None", "_24", "_25", "_16", "None", "None", "None", "_3", "_45",
                    "None", "None", "None", "None", "None", "Left"
                };

                return;

            case 12:

                ArrayToRotate = new string[]
                {
                    "None", "None", "None", "None", "_1",
                    "_15", "_56", "_5", "None", "_16",
                    "_246", "_135", "_23", "_25", "_13",
                    "_56", "None", "_12", "None", "_35",
                    "None", "_24", "_5", "None", "None",
                    "None", "Left", "None"
                };

                return;

            case 13:

                // Thirty entries, with Left at index 28.
                ArrayToRotate = new string[]
                {
                    "None", "_26", "_15", "_5", "None",
                    "None", "_13", "_14", "_6", "None",
                    "_1", "_135", "_24", "_12", "_4",
                    "_23", "_13", "_26", "_46", "None",
                    "None", "_3", "_25", "None", "None",
                    "None", "None", "None", "Left", "None"
                };

                return;

            case 14:

                // Forty-five entries (9 + 11 + 10 + 10 + 5 as written), with Left at index 42.
                ArrayToRotate = new string[]
                {
                    "None", "None", "None", "None", "None", "None", "_2", "_1", "None",
                    "None", "None", "_13", "None", "_46", "None", "_23", "_15", "_6", "_45", "None",
                    "_13", "None", "_14", "None", "_46", "None", "None", "_25", "None", "None",
                    "None", "_34", "None", "_34", "None", "None", "None", "None", "None", "None",
                    "None", "None", "Left", "None", "None"
                };

                return;

            case 15:

                ArrayToRotate = new string[]
                {
                    "None", "_26", "_56", "None", "None", "_12",
                    "_246", "_46", "None", "None", "_23", "_135",
                    "_36", "None", "None", "None", "None", "_46",
                    "None", "None", "None", "_26", "_135", "None",
                    "None", "_23", "_135", "_25", "_15", "None",
                    "None", "_24", "_35", "None", "None", "None",
                    "_23", "_34", "_35", "_45", "None", "None", "None",
                    "None", "Left"
                };

                return;

            case 16:

                // Stage 16 is the only layout in this table whose direction word is Right rather
                // than Left. It is at index 41 of 44 entries.
                ArrayToRotate = new string[]
                {
                    "None", "None", "None", "None", "None", "_16",
                    "_15", "None", "None", "_12", "_13", "_56",
                    "None", "_246", "_25", "_56", "None", "_13",
                    "_135", "_6", "None", "_16", "_56", "None",
                    "_12", "_246", "_46", "None", "_14", "_25",
                    "None", "None", "None", "_24", "_135", "_46",
                    "None", "None", "_34", "_45", "None", "Right",
                    "None", "None"
                };

                return;

            case 17:

                ArrayToRotate = new string[]
                {
                    "None", "None", "None", "None", "None", "_26", "_16", "None", "None",
                    "_12", "_246", "_46", "_13", "_25", "_246", "None", "None", "_34",
                    "_135", "_36", "None", "_36", "None", "None", "None", "_23", "None",
                    "_46", "_1", "_135", "None", "None", "None", "_23", "_34", "None",
                    "None", "_24", "_35", "None", "None", "None", "Left", "None"
                };

                return;

            case 18:

                // Forty-five entries, with Left as the final entry at index 44.
                ArrayToRotate = new string[]
                {
                    "None", "None", "None", "None", "None", "None", "_26", "_15", "None",
                    "None", "None", "_23", "_135", "_56", "None", "_26", "None", "_246", "_14",
                    "None", "_12", "_246", "None", "_135", "_46", "_14", "None", "None", "_14",
                    "None", "_12", "_25", "_12", "_36", "_56", "_13", "_13", "_13", "_46", "None",
                    "None", "None", "_34", "_45", "Left"
                };

                return;

            case 19:

                ArrayToRotate = new string[]
                {
                    "None", "_1", "_56", "None", "None",
                    "_13", "_6", "_15", "None", "None",
                    "None", "_46", "None", "_6", "None",
                    "_4", "_24", "_56", "_45", "None",
                    "None", "None", "_14", "None", "_46",
                    "_46", "_12", "_246", "_135", "None",
                    "_3", "None", "_14", "None", "_46",
                    "None", "_135", "_46", "_35", "None",
                    "None", "_34", "_56", "None", "None",
                    "None", "_34", "None", "Left", "None"
                };

                return;

            case 20:

                // Stage 20 is the longest layout here, with 66 entries (11 + 10 + 11 + 11 + 11 +
                // 10 + 2 as written). Left is at index 63.
                ArrayToRotate = new string[]
                {
                    "None", "None", "None", "None", "None", "None", "None", "None", "_6", "_1", "None",
                    "None", "None", "None", "_36", "None", "_14", "None", "None", "_16", "None",
                    "None", "_16", "None", "None", "_3", "_1", "_26", "_15", "_5", "_13", "_246",
                    "_36", "_34", "_135", "_46", "None", "_246", "_23", "_34", "_45", "_14", "_1",
                    "None", "_4", "_14", "None", "_46", "None", "_24", "_135", "None", "_6", "_35",
                    "None", "None", "None", "None", "None", "None", "None", "None", "None", "Left",
                    "None", "None"
                };

                // Each case returns right after its assignment, so at most one layout is built per
                // call.
                return;
        }
    }
}
