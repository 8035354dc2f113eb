/*
 * Picks the sprite for one face of a tile from ImagesManager's arrays, using the tile name, state
 * and rotate name read from the Change component two levels up the hierarchy. On enable it copies
 * those values and that tile's sorting order. SetImage then chooses the array from the state and
 * name and the index from the rotate name, keeping the index in ChangeNum. A later Change1 message
 * reuses ChangeNum with the opposite array. A state other than "White" or "Long", a name other
 * than "None" or "Wall", or an unmatched rotate name leaves the sprite as it was.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class ImageChange2 : MonoBehaviour
{
  /// <summary>
  /// Filled in OnEnable, so SetImage and Change1 work only after the object has been enabled once.
  /// </summary>
  private SpriteRenderer m_Spr;
  private string TileName;
  private string TileState;
  private string TileRotateName;

  private string TemaName;

  /// <summary>
  /// Index chosen by SetImage: 0 to 23 for "White" and 0 to 22 for "Long". It starts at 0 and keeps
  /// its old value, even across enables, when no rotate name matches; Change1 reads it.
  /// </summary>
  private int ChangeNum;


  void OnEnable()
  {


    // This object must carry a SpriteRenderer; every sprite set in SetImage and Change1 goes
    // through it.
    m_Spr = this.GetComponent<SpriteRenderer>();
    // Needs a Change component on the grandparent. These strings are copied once per enable, so
    // later changes to that Change reach this face only after it is enabled again.
    TileName = transform.parent.parent.gameObject.GetComponent<Change>().TileName;
    TileState = transform.parent.parent.gameObject.GetComponent<Change>().TileState;
    TileRotateName = transform.parent.parent.gameObject.GetComponent<Change>().TileRotateName;

    // The grandparent must also carry a SpriteRenderer. Its order is copied at each enable, so
    // reordering the tile shows here only on the next enable.
    m_Spr.sortingOrder = transform.parent.parent.gameObject.GetComponent<SpriteRenderer>().sortingOrder;
    // Runs after the names are read because SetImage matches on the TileName and TileRotateName
    // fields; only the state is passed as an argument.
    SetImage(TileState);

    TileName = transform.parent.parent.gameObject.GetComponent<Change>().TileName;
    TemaName = Application.loadedLevelName;

  }


  void Start()
  {

  }

  void Update()
  {

  }

  /// <summary>
  /// Swaps to the other face at the same index: "None" now takes the Back array and "Wall" the
  /// Front, the reverse of SetImage. It uses the names copied at enable, not the Change component's
  /// current values. Example: a "White" tile named "None" with rotate name "_13" shows
  /// SpriteImageBasicFront[7] on enable and SpriteImageBasicBack[7] after Change1.
  /// </summary>
  void Change1()
  {
    if (TileState == "White")
    {
      if (TileName == "None")
      {
        // ChangeNum is set only by SetImage, so a Change1 before any matching SetImage uses index
        // 0.
        m_Spr.sprite = ImagesManager.Instance.SpriteImageBasicBack[ChangeNum];
      }
      else if (TileName == "Wall")
      {
        m_Spr.sprite = ImagesManager.Instance.SpriteImageBasicFront[ChangeNum];
      }
    }
    else if (TileState == "Long")
    {
      if (TileName == "None")
      {
        // For "Long" the swap stays in the Long arrays at the same index, so both must hold
        // entries up to index 22.
        m_Spr.sprite = ImagesManager.Instance.SpriteImageLongBack[ChangeNum];
      }
      else if (TileName == "Wall")
      {
        m_Spr.sprite = ImagesManager.Instance.SpriteImageLongFront[ChangeNum];
      }
    }


  }
  /// <summary>
  /// Chooses the array from the state and tile name, and the index from TileRotateName by one order
  /// used in all four branches. "_1" to "_6" give 0 to 5, the two-digit names "_12" to "_56" in
  /// ascending order give 6 to 20, "_135" gives 21 and "_246" gives 22. The parameter hides the
  /// field of the same name, though OnEnable passes that field.
  /// </summary>
  void SetImage(string TileState)
  {
    if (TileState == "White")
    {
      // For "White", "None" shows the Front array and "Wall" the Back array, so Change1 later
      // moves each to the opposite one.
      if (TileName == "None")
      {
        if (TileRotateName == "_1")
        {
          m_Spr.sprite = ImagesManager.Instance.SpriteImageBasicFront[0];
          ChangeNum = 0;
        }
        else if (TileRotateName == "_2")
        {
          m_Spr.sprite = ImagesManager.Instance.SpriteImageBasicFront[1];
          ChangeNum = 1;
        }
        else if (TileRotateName == "_3")
        {
          m_Spr.sprite = ImagesManager.Instance.SpriteImageBasicFront[2];
          ChangeNum = 2;
        }
        else if (TileRotateName == "_4")
        {
          m_Spr.sprite = ImagesManager.Instance.SpriteImageBasicFront[3];
          ChangeNum = 3;
        }
        else if (TileRotateName == "_5")
        {
          m_Spr.sprite = ImagesManager.Instance.SpriteImageBasicFront[4];
          ChangeNum = 4;
        }
        else if (TileRotateName == "_6")
        {
          m_Spr.sprite = ImagesManager.Instance.SpriteImageBasicFront[5];
          ChangeNum = 5;
        }
        else if (TileRotateName == "_12")
        {
          // The pairs follow the six single names, so "_12" takes 6 and each later pair takes one
          // more, up to "_56" at 20.
          m_Spr.sprite = ImagesManager.Instance.SpriteImageBasicFront[6];
          ChangeNum = 6;
        }
        else if (TileRotateName == "_13")
        {
          m_Spr.sprite = ImagesManager.Instance.SpriteImageBasicFront[7];
          ChangeNum = 7;
        }
        else if (TileRotateName == "_14")
        {
          m_Spr.sprite = ImagesManager.Instance.SpriteImageBasicFront[8];
          ChangeNum = 8;
        }
        else if (TileRotateName == "_15")
        {
          m_Spr.sprite = ImagesManager.Instance.SpriteImageBasicFront[9];
          ChangeNum = 9;
        }
        else if (TileRotateName == "_16")
        {
          m_Spr.sprite = ImagesManager.Instance.SpriteImageBasicFront[10];
          ChangeNum = 10;
        }
        else if (TileRotateName == "_23")
        {
          m_Spr.sprite = ImagesManager.Instance.SpriteImageBasicFront[11];
          ChangeNum = 11;
        }
        else if (TileRotateName == "_24")
        {
          m_Spr.sprite = ImagesManager.Instance.SpriteImageBasicFront[12];
          ChangeNum = 12;
        }
        else if (TileRotateName == "_25")
        {
          m_Spr.sprite = ImagesManager.Instance.SpriteImageBasicFront[13];
          ChangeNum = 13;
        }
        else if (TileRotateName == "_26")
        {
          m_Spr.sprite = ImagesManager.Instance.SpriteImageBasicFront[14];
          ChangeNum = 14;
        }
        else if (TileRotateName == "_34")
        {
          m_Spr.sprite = ImagesManager.Instance.SpriteImageBasicFront[15];
          ChangeNum = 15;
        }
        else if (TileRotateName == "_35")
        {
          m_Spr.sprite = ImagesManager.Instance.SpriteImageBasicFront[16];
          ChangeNum = 16;
        }
        else if (TileRotateName == "_36")
        {
          m_Spr.sprite = ImagesManager.Instance.SpriteImageBasicFront[17];
          ChangeNum = 17;
        }
        else if (TileRotateName == "_45")
        {
          m_Spr.sprite = ImagesManager.Instance.SpriteImageBasicFront[18];
          ChangeNum = 18;
        }
        else if (TileRotateName == "_46")
        {
          m_Spr.sprite = ImagesManager.Instance.SpriteImageBasicFront[19];
          ChangeNum = 19;
        }
        else if (TileRotateName == "_56")
        {
          m_Spr.sprite = ImagesManager.Instance.SpriteImageBasicFront[20];
          ChangeNum = 20;
        }
        else if (TileRotateName == "_135")
        {
          // The three-digit names come after all fifteen pairs, so "_135" lands at 21 and "_246"
          // at 22.
          m_Spr.sprite = ImagesManager.Instance.SpriteImageBasicFront[21];
          ChangeNum = 21;
        }
        else if (TileRotateName == "_246")
        {
          m_Spr.sprite = ImagesManager.Instance.SpriteImageBasicFront[22];
          ChangeNum = 22;
        }
        else if (TileRotateName == "None")
        {
          // As a rotate name, "None" is the twenty-fourth entry, index 23, so the White arrays are
          // read up to index 23.
          m_Spr.sprite = ImagesManager.Instance.SpriteImageBasicFront[23];
          ChangeNum = 23;
        }
      }

      else if (TileName == "Wall")
      {
        // Mirror of the "None" branch using the Back array. ChangeNum takes the same value for
        // each rotate name, which keeps Change1's lookup in step with the face shown.
        if (TileRotateName == "_1")
        {
          // Example: a "White" "Wall" tile with "_2" shows SpriteImageBasicBack[1] and keeps 1, so
          // Change1 then shows SpriteImageBasicFront[1].
          m_Spr.sprite = ImagesManager.Instance.SpriteImageBasicBack[0];
          ChangeNum = 0;
        }
        else if (TileRotateName == "_2")
        {
          m_Spr.sprite = ImagesManager.Instance.SpriteImageBasicBack[1];
          ChangeNum = 1;
        }
        else if (TileRotateName == "_3")
        {
          m_Spr.sprite = ImagesManager.Instance.SpriteImageBasicBack[2];
          ChangeNum = 2;
        }
        else if (TileRotateName == "_4")
        {
          m_Spr.sprite = ImagesManager.Instance.SpriteImageBasicBack[3];
          ChangeNum = 3;
        }
        else if (TileRotateName == "_5")
        {
          m_Spr.sprite = ImagesManager.Instance.SpriteImageBasicBack[4];
          ChangeNum = 4;
        }
        else if (TileRotateName == "_6")
        {
          m_Spr.sprite = ImagesManager.Instance.SpriteImageBasicBack[5];
          ChangeNum = 5;
        }
        else if (TileRotateName == "_12")
        {
          m_Spr.sprite = ImagesManager.Instance.SpriteImageBasicBack[6];
          ChangeNum = 6;
        }
        else if (TileRotateName == "_13")
        {
          m_Spr.sprite = ImagesManager.Instance.SpriteImageBasicBack[7];
          ChangeNum = 7;
        }
        else if (TileRotateName == "_14")
        {
          m_Spr.sprite = ImagesManager.Instance.SpriteImageBasicBack[8];
          ChangeNum = 8;
        }
        else if (TileRotateName == "_15")
        {
          m_Spr.sprite = ImagesManager.Instance.SpriteImageBasicBack[9];
          ChangeNum = 9;
        }
        else if (TileRotateName == "_16")
        {
          m_Spr.sprite = ImagesManager.Instance.SpriteImageBasicBack[10];
          ChangeNum = 10;
        }
        else if (TileRotateName == "_23")
        {
          m_Spr.sprite = ImagesManager.Instance.SpriteImageBasicBack[11];
          ChangeNum = 11;
        }
        else if (TileRotateName == "_24")
        {
          m_Spr.sprite = ImagesManager.Instance.SpriteImageBasicBack[12];
          ChangeNum = 12;
        }
        else if (TileRotateName == "_25")
        {
          m_Spr.sprite = ImagesManager.Instance.SpriteImageBasicBack[13];
          ChangeNum = 13;
        }
        else if (TileRotateName == "_26")
        {
          m_Spr.sprite = ImagesManager.Instance.SpriteImageBasicBack[14];
          ChangeNum = 14;
        }
        else if (TileRotateName == "_34")
        {
          m_Spr.sprite = ImagesManager.Instance.SpriteImageBasicBack[15];
          ChangeNum = 15;
        }
        else if (TileRotateName == "_35")
        {
          m_Spr.sprite = ImagesManager.Instance.SpriteImageBasicBack[16];
          ChangeNum = 16;
        }
        else if (TileRotateName == "_36")
        {
          m_Spr.sprite = ImagesManager.Instance.SpriteImageBasicBack[17];
          ChangeNum = 17;
        }
        else if (TileRotateName == "_45")
        {
          m_Spr.sprite = ImagesManager.Instance.SpriteImageBasicBack[18];
          ChangeNum = 18;
        }
        else if (TileRotateName == "_46")
        {
          m_Spr.sprite = ImagesManager.Instance.SpriteImageBasicBack[19];
          ChangeNum = 19;
        }
        else if (TileRotateName == "_56")
        {
          m_Spr.sprite = ImagesManager.Instance.SpriteImageBasicBack[20];
          ChangeNum = 20;
        }
        else if (TileRotateName == "_135")
        {
          m_Spr.sprite = ImagesManager.Instance.SpriteImageBasicBack[21];
          ChangeNum = 21;
        }
        else if (TileRotateName == "_246")
        {
          m_Spr.sprite = ImagesManager.Instance.SpriteImageBasicBack[22];
          ChangeNum = 22;
        }
        else if (TileRotateName == "None")
        {
          m_Spr.sprite = ImagesManager.Instance.SpriteImageBasicBack[23];
          ChangeNum = 23;
        }
      }
    }
    else if (TileState == "Long")
    {
      // The "Long" branches stop at "_246" with no "None" case. A Long tile whose rotate name is
      // "None" therefore keeps its current sprite, and ChangeNum keeps its earlier value, 0 on a
      // fresh component.
      if (TileName == "None")
      {
        if (TileRotateName == "_1")
        {
          // Long with "None" draws from SpriteImageLongFront, the same front and back choice as
          // the White branch.
          m_Spr.sprite = ImagesManager.Instance.SpriteImageLongFront[0];
          ChangeNum = 0;
        }
        else if (TileRotateName == "_2")
        {
          m_Spr.sprite = ImagesManager.Instance.SpriteImageLongFront[1];
          ChangeNum = 1;
        }
        else if (TileRotateName == "_3")
        {
          m_Spr.sprite = ImagesManager.Instance.SpriteImageLongFront[2];
          ChangeNum = 2;
        }
        else if (TileRotateName == "_4")
        {
          m_Spr.sprite = ImagesManager.Instance.SpriteImageLongFront[3];
          ChangeNum = 3;
        }
        else if (TileRotateName == "_5")
        {
          m_Spr.sprite = ImagesManager.Instance.SpriteImageLongFront[4];
          ChangeNum = 4;
        }
        else if (TileRotateName == "_6")
        {
          m_Spr.sprite = ImagesManager.Instance.SpriteImageLongFront[5];
          ChangeNum = 5;
        }
        else if (TileRotateName == "_12")
        {
          m_Spr.sprite = ImagesManager.Instance.SpriteImageLongFront[6];
          ChangeNum = 6;
        }
        else if (TileRotateName == "_13")
        {
          m_Spr.sprite = ImagesManager.Instance.SpriteImageLongFront[7];
          ChangeNum = 7;
        }
        else if (TileRotateName == "_14")
        {
          m_Spr.sprite = ImagesManager.Instance.SpriteImageLongFront[8];
          ChangeNum = 8;
        }
        else if (TileRotateName == "_15")
        {
          m_Spr.sprite = ImagesManager.Instance.SpriteImageLongFront[9];
          ChangeNum = 9;
        }
        else if (TileRotateName == "_16")
        {
          m_Spr.sprite = ImagesManager.Instance.SpriteImageLongFront[10];
          ChangeNum = 10;
        }
        else if (TileRotateName == "_23")
        {
          m_Spr.sprite = ImagesManager.Instance.SpriteImageLongFront[11];
          ChangeNum = 11;
        }
        else if (TileRotateName == "_24")
        {
          m_Spr.sprite = ImagesManager.Instance.SpriteImageLongFront[12];
          ChangeNum = 12;
        }
        else if (TileRotateName == "_25")
        {
          m_Spr.sprite = ImagesManager.Instance.SpriteImageLongFront[13];
          ChangeNum = 13;
        }
        else if (TileRotateName == "_26")
        {
          m_Spr.sprite = ImagesManager.Instance.SpriteImageLongFront[14];
          ChangeNum = 14;
        }
        else if (TileRotateName == "_34")
        {
          m_Spr.sprite = ImagesManager.Instance.SpriteImageLongFront[15];
          ChangeNum = 15;
        }
        else if (TileRotateName == "_35")
        {
          m_Spr.sprite = ImagesManager.Instance.SpriteImageLongFront[16];
          ChangeNum = 16;
        }
        else if (TileRotateName == "_36")
        {
          m_Spr.sprite = ImagesManager.Instance.SpriteImageLongFront[17];
          ChangeNum = 17;
        }
        else if (TileRotateName == "_45")
        {
          m_Spr.sprite = ImagesManager.Instance.SpriteImageLongFront[18];
          ChangeNum = 18;
        }
        else if (TileRotateName == "_46")
        {
          m_Spr.sprite = ImagesManager.Instance.SpriteImageLongFront[19];
          ChangeNum = 19;
        }
        else if (TileRotateName == "_56")
        {
          m_Spr.sprite = ImagesManager.Instance.SpriteImageLongFront[20];
          ChangeNum = 20;
        }
        else if (TileRotateName == "_135")
        {
          m_Spr.sprite = ImagesManager.Instance.SpriteImageLongFront[21];
          ChangeNum = 21;
        }
        else if (TileRotateName == "_246")
        {
          m_Spr.sprite = ImagesManager.Instance.SpriteImageLongFront[22];
          ChangeNum = 22;
        }
      }
      else if (TileName == "Wall")
      {
        // Long "Wall" uses SpriteImageLongBack with the same indexes; Change1 later moves it to
        // SpriteImageLongFront at ChangeNum.
        if (TileRotateName == "_1")
        {
          // Example: a Long "Wall" tile with "_5" shows SpriteImageLongBack[4], and Change1 then
          // shows SpriteImageLongFront[4].
          m_Spr.sprite = ImagesManager.Instance.SpriteImageLongBack[0];
          ChangeNum = 0;
        }
        else if (TileRotateName == "_2")
        {
          m_Spr.sprite = ImagesManager.Instance.SpriteImageLongBack[1];
          ChangeNum = 1;
        }
        else if (TileRotateName == "_3")
        {
          m_Spr.sprite = ImagesManager.Instance.SpriteImageLongBack[2];
          ChangeNum = 2;
        }
        else if (TileRotateName == "_4")
        {
          m_Spr.sprite = ImagesManager.Instance.SpriteImageLongBack[3];
          ChangeNum = 3;
        }
        else if (TileRotateName == "_5")
        {
          m_Spr.sprite = ImagesManager.Instance.SpriteImageLongBack[4];
          ChangeNum = 4;
        }
        else if (TileRotateName == "_6")
        {
          m_Spr.sprite = ImagesManager.Instance.SpriteImageLongBack[5];
          ChangeNum = 5;
        }
        else if (TileRotateName == "_12")
        {
          m_Spr.sprite = ImagesManager.Instance.SpriteImageLongBack[6];
          ChangeNum = 6;
        }
        else if (TileRotateName == "_13")
        {
          m_Spr.sprite = ImagesManager.Instance.SpriteImageLongBack[7];
          ChangeNum = 7;
        }
        else if (TileRotateName == "_14")
        {
          m_Spr.sprite = ImagesManager.Instance.SpriteImageLongBack[8];
          ChangeNum = 8;
        }
        else if (TileRotateName == "_15")
        {
          m_Spr.sprite = ImagesManager.Instance.SpriteImageLongBack[9];
          ChangeNum = 9;
        }
        else if (TileRotateName == "_16")
        {
          m_Spr.sprite = ImagesManager.Instance.SpriteImageLongBack[10];
          ChangeNum = 10;
        }
        else if (TileRotateName == "_23")
        {
          m_Spr.sprite = ImagesManager.Instance.SpriteImageLongBack[11];
          ChangeNum = 11;
        }
        else if (TileRotateName == "_24")
        {
          m_Spr.sprite = ImagesManager.Instance.SpriteImageLongBack[12];
          ChangeNum = 12;
        }
        else if (TileRotateName == "_25")
        {
          m_Spr.sprite = ImagesManager.Instance.SpriteImageLongBack[13];
          ChangeNum = 13;
        }
        else if (TileRotateName == "_26")
        {
          m_Spr.sprite = ImagesManager.Instance.SpriteImageLongBack[14];
          ChangeNum = 14;
        }
        else if (TileRotateName == "_34")
        {
          m_Spr.sprite = ImagesManager.Instance.SpriteImageLongBack[15];
          ChangeNum = 15;
        }
        else if (TileRotateName == "_35")
        {
          m_Spr.sprite = ImagesManager.Instance.SpriteImageLongBack[16];
          ChangeNum = 16;
        }
        else if (TileRotateName == "_36")
        {
          m_Spr.sprite = ImagesManager.Instance.SpriteImageLongBack[17];
          ChangeNum = 17;
        }
        else if (TileRotateName == "_45")
        {
          m_Spr.sprite = ImagesManager.Instance.SpriteImageLongBack[18];
          ChangeNum = 18;
        }
        else if (TileRotateName == "_46")
        {
          m_Spr.sprite = ImagesManager.Instance.SpriteImageLongBack[19];
          ChangeNum = 19;
        }
        else if (TileRotateName == "_56")
        {
          m_Spr.sprite = ImagesManager.Instance.SpriteImageLongBack[20];
          ChangeNum = 20;
        }
        else if (TileRotateName == "_135")
        {
          m_Spr.sprite = ImagesManager.Instance.SpriteImageLongBack[21];
          ChangeNum = 21;
        }
        else if (TileRotateName == "_246")
        {
          m_Spr.sprite = ImagesManager.Instance.SpriteImageLongBack[22];
          ChangeNum = 22;
        }
      }
    }

  }
}
