/*
 * Drives one board tile's look and reactions. SetImage picks the tile's sprite from the
 * ImagesManager sprite sets using the tag ("Start" or "Goal"), TileState ("White" or "Long"),
 * TileName ("None" for the Front arrays, "Wall" for the Back arrays) and TileRotateName, and the
 * setter methods change one of these fields and redraw. The Child array is shared by index:
 * entries 0 to 2 are the cross and line pieces that take the place of the tile's own sprite, and
 * entry 3 is the shadow that MoveOn, ShadowSet and MoveEnd show, place and hide. OnEnable must
 * fetch the renderer before Start draws the first face and records it as StartImage.
 */
using UnityEngine;

public class Change : MonoBehaviour
{


	/// <summary>
	/// Indexed by position: 0, 1 and 2 are turned on by LeftCross, RightCross and Line (and their
	/// Reverse forms), and 3 is the shadow object. The array needs at least four entries or these
	/// methods throw IndexOutOfRangeException.
	/// </summary>
	public GameObject[] Child;
	/// <summary>
	/// Its text is written only in Start, so a later change to TileNum does not update it.
	/// </summary>
	public TextMesh m_Text;
	SpriteRenderer m_Spr;

	/// <summary>
	/// Holds TileName between ReviveToItem and ReviveEnd; it is null until ReviveToItem runs.
	/// </summary>
	string TempTileName;

	/// <summary>
	/// "None" uses the Front arrays and "Wall" the Back arrays; any other value makes SetImage
	/// leave the sprite as it is for tiles not tagged Start or Goal.
	/// </summary>
	public string TileName = "None";
	/// <summary>
	/// "White" and "Long" choose the Basic or Long arrays; SetInvisible sets "Invisible", which no
	/// SetImage branch matches.
	/// </summary>
	public string TileState = "White";
	public string TileTarget = "None";
	/// <summary>
	/// Key into the sprite arrays, e.g. "_13" picks index 7; Goal tiles use "Left", "Right", "Back"
	/// and "Back_L" instead.
	/// </summary>
	public string TileRotateName = "_1";
	string TemaName;

	public int TileNum;

	/// <summary>
	/// Rest position: MoveEnd snaps back here and MoveOn measures its lift from it, so until
	/// something assigns it the value stays zero and MoveEnd sends the tile to the world origin.
	/// </summary>
	public Vector3 TempPos = Vector3.zero;


	PolygonCollider2D m_col;

	/// <summary>
	/// Runs before Start, so m_Spr is ready when Start calls SetImage and reads the sprite.
	/// </summary>
	void OnEnable()
	{
		m_col = GetComponent<PolygonCollider2D>();
		m_Spr = GetComponent<SpriteRenderer> ();
	}

	// Use this for initialization
	void Start()
	{
		///////////////////////
		//////초기화
		//////////////////////
		TemaName = Application.loadedLevelName;
		m_Text.text = TileNum.ToString () ;
		SetImage(TileState);
		// Stored after SetImage so StartImage is the tile's starting face. ImageChange and
		// ChangeEndImage return to it.
		StartImage = m_Spr.sprite;
	}

	/// <summary>
	/// Shows the shadow at the tile's sorting order and hands it the tile's offset from TempPos,
	/// e.g. a tile at (1, 0.1) with TempPos (1, 0) sends (0, 0.1). SendMessage with its default
	/// options logs an error if Child[3] has no SetOrder or SetPos receiver.
	/// </summary>
	void ShadowSet()
	{
		Child[3].active = true ;
		Child[3].SendMessage("SetOrder",m_Spr.sortingOrder);

		// Offset of the tile from its rest position in world space, passed on to the shadow.
		Vector3 calvalue = transform.position - TempPos; //This-Temp

		Debug.Log (transform.position.x + ": " + transform.position.y + "// " + calvalue.x+ ": " + calvalue.y+ " : " + calvalue.z);
		Child[3].SendMessage("SetPos",calvalue);
	}


	/// <summary>
	/// The parameter hides the TileState field; every call in this class passes the field, so the
	/// two agree. The tag is checked first, so Start and Goal tiles ignore state and name. When no
	/// branch matches, the sprite is left unchanged rather than cleared.
	/// </summary>
	void SetImage(string TileState)
	{
		if (tag == "Goal")
		{
			// Left and the final fallback both use index 1, so a Goal tile with an unknown
			// rotation looks like Left.
			if (TileRotateName == "Left") 
			{
				m_Spr.sprite = ImagesManager.Instance.StartAndGoal [1];
			}
			else if (TileRotateName == "Right")
			{
				m_Spr.sprite = ImagesManager.Instance.StartAndGoal [2];
			}
			else if (TileRotateName == "Back")
			{
				m_Spr.sprite = ImagesManager.Instance.StartAndGoal [3];
			}
			else if (TileRotateName == "Back_L")
			{
				m_Spr.sprite = ImagesManager.Instance.StartAndGoal [4];
			}
			else
			{
				m_Spr.sprite = ImagesManager.Instance.StartAndGoal [1];
			}
		}
		else if (tag == "Start")
		{
			m_Spr.sprite = ImagesManager.Instance.StartAndGoal [0];
		}
		else if(TileState == "White")
		{
			if (TileName == "None")
			{
				// The 24 names map in order to indices 0 to 23: "_1" to "_6" give 0 to 5, the
				// pairs "_12" to "_56" give 6 to 20, "_135" and "_246" give 21 and 22, and "None"
				// gives 23.
				if (TileRotateName == "_1")
				{
					m_Spr.sprite = ImagesManager.Instance.SpriteImageBasicFront [0];
				}
				else if (TileRotateName == "_2")
				{
					m_Spr.sprite = ImagesManager.Instance.SpriteImageBasicFront [1];
				}
				else if (TileRotateName == "_3")
				{
					m_Spr.sprite = ImagesManager.Instance.SpriteImageBasicFront [2];
				}
				else if (TileRotateName == "_4")
				{
					m_Spr.sprite = ImagesManager.Instance.SpriteImageBasicFront [3];
				}
				else if (TileRotateName == "_5")
				{
					m_Spr.sprite = ImagesManager.Instance.SpriteImageBasicFront [4];
				}
				else if (TileRotateName == "_6")
				{
					m_Spr.sprite = ImagesManager.Instance.SpriteImageBasicFront [5];
				}
				else if (TileRotateName == "_12")
				{
					m_Spr.sprite = ImagesManager.Instance.SpriteImageBasicFront [6];
				}
				else if (TileRotateName == "_13")
				{
					m_Spr.sprite = ImagesManager.Instance.SpriteImageBasicFront [7];
				}
				else if (TileRotateName == "_14")
				{
					m_Spr.sprite = ImagesManager.Instance.SpriteImageBasicFront [8];
				}
				else if (TileRotateName == "_15")
				{
					m_Spr.sprite = ImagesManager.Instance.SpriteImageBasicFront [9];
				}
				else if (TileRotateName == "_16")
				{
					m_Spr.sprite = ImagesManager.Instance.SpriteImageBasicFront [10];
				}
				else if (TileRotateName == "_23")
				{
					m_Spr.sprite = ImagesManager.Instance.SpriteImageBasicFront [11];
				}
				else if (TileRotateName == "_24")
				{
					m_Spr.sprite = ImagesManager.Instance.SpriteImageBasicFront [12];
				}
				else if (TileRotateName == "_25")
				{
					m_Spr.sprite = ImagesManager.Instance.SpriteImageBasicFront [13];
				}
				else if (TileRotateName == "_26")
				{
					m_Spr.sprite = ImagesManager.Instance.SpriteImageBasicFront [14];
				}
				else if (TileRotateName == "_34")
				{
					m_Spr.sprite = ImagesManager.Instance.SpriteImageBasicFront [15];
				}
				else if (TileRotateName == "_35")
				{
					m_Spr.sprite = ImagesManager.Instance.SpriteImageBasicFront [16];
				}
				else if (TileRotateName == "_36")
				{
					m_Spr.sprite = ImagesManager.Instance.SpriteImageBasicFront [17];
				}
				else if (TileRotateName == "_45")
				{
					m_Spr.sprite = ImagesManager.Instance.SpriteImageBasicFront [18];
				}
				else if (TileRotateName == "_46")
				{
					m_Spr.sprite = ImagesManager.Instance.SpriteImageBasicFront [19];
				}
				else if (TileRotateName == "_56")
				{
					m_Spr.sprite = ImagesManager.Instance.SpriteImageBasicFront [20];
				}
				else if (TileRotateName == "_135")
				{
					m_Spr.sprite = ImagesManager.Instance.SpriteImageBasicFront [21];
				}
				else if (TileRotateName == "_246")
				{
					m_Spr.sprite = ImagesManager.Instance.SpriteImageBasicFront [22];
				}
				else if (TileRotateName == "None")
				{
					m_Spr.sprite = ImagesManager.Instance.SpriteImageBasicFront [23];
				}
			}
			else if (TileName == "Wall")
			{
				// Same name-to-index table as the front set, read from the Back array.
				if (TileRotateName == "_1")
				{
					m_Spr.sprite = ImagesManager.Instance.SpriteImageBasicBack[0];
				}
				else if (TileRotateName == "_2")
				{
					m_Spr.sprite = ImagesManager.Instance.SpriteImageBasicBack[1];
				}
				else if (TileRotateName == "_3")
				{
					m_Spr.sprite = ImagesManager.Instance.SpriteImageBasicBack[2];
				}
				else if (TileRotateName == "_4")
				{
					m_Spr.sprite = ImagesManager.Instance.SpriteImageBasicBack[3];
				}
				else if (TileRotateName == "_5")
				{
					m_Spr.sprite = ImagesManager.Instance.SpriteImageBasicBack[4];
				}
				else if (TileRotateName == "_6")
				{
					m_Spr.sprite = ImagesManager.Instance.SpriteImageBasicBack[5];
				}
				else if (TileRotateName == "_12")
				{
					m_Spr.sprite = ImagesManager.Instance.SpriteImageBasicBack[6];
				}
				else if (TileRotateName == "_13")
				{
					m_Spr.sprite = ImagesManager.Instance.SpriteImageBasicBack[7];
				}
				else if (TileRotateName == "_14")
				{
					m_Spr.sprite = ImagesManager.Instance.SpriteImageBasicBack[8];
				}
				else if (TileRotateName == "_15")
				{
					m_Spr.sprite = ImagesManager.Instance.SpriteImageBasicBack[9];
				}
				else if (TileRotateName == "_16")
				{
					m_Spr.sprite = ImagesManager.Instance.SpriteImageBasicBack[10];
				}
				else if (TileRotateName == "_23")
				{
					m_Spr.sprite = ImagesManager.Instance.SpriteImageBasicBack[11];
				}
				else if (TileRotateName == "_24")
				{
					m_Spr.sprite = ImagesManager.Instance.SpriteImageBasicBack[12];
				}
				else if (TileRotateName == "_25")
				{
					m_Spr.sprite = ImagesManager.Instance.SpriteImageBasicBack[13];
				}
				else if (TileRotateName == "_26")
				{
					m_Spr.sprite = ImagesManager.Instance.SpriteImageBasicBack[14];
				}
				else if (TileRotateName == "_34")
				{
					m_Spr.sprite = ImagesManager.Instance.SpriteImageBasicBack[15];
				}
				else if (TileRotateName == "_35")
				{
					m_Spr.sprite = ImagesManager.Instance.SpriteImageBasicBack[16];
				}
				else if (TileRotateName == "_36")
				{
					m_Spr.sprite = ImagesManager.Instance.SpriteImageBasicBack[17];
				}
				else if (TileRotateName == "_45")
				{
					m_Spr.sprite = ImagesManager.Instance.SpriteImageBasicBack[18];
				}
				else if (TileRotateName == "_46")
				{
					m_Spr.sprite = ImagesManager.Instance.SpriteImageBasicBack[19];
				}
				else if (TileRotateName == "_56")
				{
					m_Spr.sprite = ImagesManager.Instance.SpriteImageBasicBack[20];
				}
				else if (TileRotateName == "_135")
				{
					m_Spr.sprite = ImagesManager.Instance.SpriteImageBasicBack[21];
				}
				else if (TileRotateName == "_246")
				{
					m_Spr.sprite = ImagesManager.Instance.SpriteImageBasicBack [22];
				}
				else if (TileRotateName == "None")
				{
					m_Spr.sprite = ImagesManager.Instance.SpriteImageBasicBack [23];
				}
			}

		}
		else if (TileState == "Long")
		{
			// The Long arrays use the same table without "None", so a Long tile whose rotation is
			// "None" keeps its previous sprite.
			if (TileName == "None") {
				if (TileRotateName == "_1")
				{
					m_Spr.sprite = ImagesManager.Instance.SpriteImageLongFront [0];
				}
				else if (TileRotateName == "_2")
				{
					m_Spr.sprite = ImagesManager.Instance.SpriteImageLongFront[1];
				}
				else if (TileRotateName == "_3")
				{
					m_Spr.sprite = ImagesManager.Instance.SpriteImageLongFront[2];
				}
				else if (TileRotateName == "_4")
				{
					m_Spr.sprite = ImagesManager.Instance.SpriteImageLongFront[3];
				}
				else if (TileRotateName == "_5")
				{
					m_Spr.sprite = ImagesManager.Instance.SpriteImageLongFront[4];
				}
				else if (TileRotateName == "_6")
				{
					m_Spr.sprite = ImagesManager.Instance.SpriteImageLongFront[5];
				}
				else if (TileRotateName == "_12")
				{
					m_Spr.sprite = ImagesManager.Instance.SpriteImageLongFront[6];
				}
				else if (TileRotateName == "_13")
				{
					m_Spr.sprite = ImagesManager.Instance.SpriteImageLongFront[7];
				}
				else if (TileRotateName == "_14")
				{
					m_Spr.sprite = ImagesManager.Instance.SpriteImageLongFront[8];
				}
				else if (TileRotateName == "_15")
				{
					m_Spr.sprite = ImagesManager.Instance.SpriteImageLongFront[9];
				}
				else if (TileRotateName == "_16")
				{
					m_Spr.sprite = ImagesManager.Instance.SpriteImageLongFront[10];
				}
				else if (TileRotateName == "_23")
				{
					m_Spr.sprite = ImagesManager.Instance.SpriteImageLongFront[11];
				}
				else if (TileRotateName == "_24")
				{
					m_Spr.sprite = ImagesManager.Instance.SpriteImageLongFront[12];
				}
				else if (TileRotateName == "_25")
				{
					m_Spr.sprite = ImagesManager.Instance.SpriteImageLongFront[13];
				}
				else if (TileRotateName == "_26")
				{
					m_Spr.sprite = ImagesManager.Instance.SpriteImageLongFront[14];
				}
				else if (TileRotateName == "_34")
				{
					m_Spr.sprite = ImagesManager.Instance.SpriteImageLongFront[15];
				}
				else if (TileRotateName == "_35")
				{
					m_Spr.sprite = ImagesManager.Instance.SpriteImageLongFront[16];
				}
				else if (TileRotateName == "_36")
				{
					m_Spr.sprite = ImagesManager.Instance.SpriteImageLongFront[17];
				}
				else if (TileRotateName == "_45")
				{
					m_Spr.sprite = ImagesManager.Instance.SpriteImageLongFront[18];
				}
				else if (TileRotateName == "_46")
				{
					m_Spr.sprite = ImagesManager.Instance.SpriteImageLongFront[19];
				}
				else if (TileRotateName == "_56")
				{
					m_Spr.sprite = ImagesManager.Instance.SpriteImageLongFront[20];
				}
				else if (TileRotateName == "_135")
				{
					m_Spr.sprite = ImagesManager.Instance.SpriteImageLongFront[21];
				}
				else if (TileRotateName == "_246")
				{
					m_Spr.sprite = ImagesManager.Instance.SpriteImageLongFront[22];
				}
			}
			else if (TileName == "Wall")
			{
				if (TileRotateName == "_1")
				{
					m_Spr.sprite = ImagesManager.Instance.SpriteImageLongBack[0];
				}
				else if (TileRotateName == "_2")
				{
					m_Spr.sprite = ImagesManager.Instance.SpriteImageLongBack[1];
				}
				else if (TileRotateName == "_3")
				{
					m_Spr.sprite = ImagesManager.Instance.SpriteImageLongBack[2];
				}
				else if (TileRotateName == "_4")
				{
					m_Spr.sprite = ImagesManager.Instance.SpriteImageLongBack[3];
				}
				else if (TileRotateName == "_5")
				{
					m_Spr.sprite = ImagesManager.Instance.SpriteImageLongBack[4];
				}
				else if (TileRotateName == "_6")
				{
					m_Spr.sprite = ImagesManager.Instance.SpriteImageLongBack[5];
				}
				else if (TileRotateName == "_12")
				{
					m_Spr.sprite = ImagesManager.Instance.SpriteImageLongBack[6];
				}
				else if (TileRotateName == "_13")
				{
					m_Spr.sprite = ImagesManager.Instance.SpriteImageLongBack[7];
				}
				else if (TileRotateName == "_14")
				{
					m_Spr.sprite = ImagesManager.Instance.SpriteImageLongBack[8];
				}
				else if (TileRotateName == "_15")
				{
					m_Spr.sprite = ImagesManager.Instance.SpriteImageLongBack[9];
				}
				else if (TileRotateName == "_16")
				{
					m_Spr.sprite = ImagesManager.Instance.SpriteImageLongBack[10];
				}
				else if (TileRotateName == "_23")
				{
					m_Spr.sprite = ImagesManager.Instance.SpriteImageLongBack[11];
				}
				else if (TileRotateName == "_24")
				{
					m_Spr.sprite = ImagesManager.Instance.SpriteImageLongBack[12];
				}
				else if (TileRotateName == "_25")
				{
					m_Spr.sprite = ImagesManager.Instance.SpriteImageLongBack[13];
				}
				else if (TileRotateName == "_26")
				{
					m_Spr.sprite = ImagesManager.Instance.SpriteImageLongBack[14];
				}
				else if (TileRotateName == "_34")
				{
					m_Spr.sprite = ImagesManager.Instance.SpriteImageLongBack[15];
				}
				else if (TileRotateName == "_35")
				{
					m_Spr.sprite = ImagesManager.Instance.SpriteImageLongBack[16];
				}
				else if (TileRotateName == "_36")
				{
					m_Spr.sprite = ImagesManager.Instance.SpriteImageLongBack[17];
				}
				else if (TileRotateName == "_45")
				{
					m_Spr.sprite = ImagesManager.Instance.SpriteImageLongBack[18];
				}
				else if (TileRotateName == "_46")
				{
					m_Spr.sprite = ImagesManager.Instance.SpriteImageLongBack[19];
				}
				else if (TileRotateName == "_56")
				{
					m_Spr.sprite = ImagesManager.Instance.SpriteImageLongBack[20];
				}
				else if (TileRotateName == "_135")
				{
					m_Spr.sprite = ImagesManager.Instance.SpriteImageLongBack[21];
				}
				else if (TileRotateName == "_246")
				{
					m_Spr.sprite = ImagesManager.Instance.SpriteImageLongBack [22];
				}
			}

		}
	}


	/// <summary>
	/// Only the tag changes; the Start face appears on the next SetImage call, such as the one in
	/// Start or SprView.
	/// </summary>
	void SetStart()
	{
		tag = "Start";
	}

	/// <summary>
	/// Sets the Goal tag and picks the shadow sprite; like SetStart it does not redraw the tile.
	/// Right and Back load one shadow, while Left, Back_L and any other rotation load the other.
	/// transform.Find needs a child named tile_shadow with a SpriteRenderer, else a
	/// NullReferenceException is thrown.
	/// </summary>
	void SetGoal()
	{
		tag = "Goal";

		if (TileRotateName == "Left")
		{
			transform.Find ("tile_shadow").GetComponent<SpriteRenderer> ().sprite = (Sprite)Resources.Load ("04.Images/Tile/home_shadow2", typeof(Sprite));
		} 
		else if (TileRotateName == "Right") 
		{
			transform.Find ("tile_shadow").GetComponent<SpriteRenderer> ().sprite = (Sprite)Resources.Load ("04.Images/Tile/home_shadow", typeof(Sprite));
		} 
		else if (TileRotateName == "Back") 
		{
			transform.Find ("tile_shadow").GetComponent<SpriteRenderer> ().sprite = (Sprite)Resources.Load ("04.Images/Tile/home_shadow", typeof(Sprite));
		} 
		else if (TileRotateName == "Back_L") 
		{
			transform.Find ("tile_shadow").GetComponent<SpriteRenderer> ().sprite = (Sprite)Resources.Load ("04.Images/Tile/home_shadow2", typeof(Sprite));
		} 
		else 
		{
			transform.Find ("tile_shadow").GetComponent<SpriteRenderer> ().sprite = (Sprite)Resources.Load ("04.Images/Tile/home_shadow2", typeof(Sprite));
		}

	}

	/// <summary>
	/// Hides the tile and its shadow. Since SetImage has no "Invisible" branch, a later redraw such
	/// as SprView turns the renderer back on but keeps the last sprite.
	/// </summary>
	void SetInvisible()
	{
		TileState = "Invisible";
		// The tag takes the state's text, so "Invisible" must be a tag defined in the project or
		// Unity throws on assignment.
		tag = TileState;
		m_Spr.enabled = false;

		Child [3].active = false;
	}

	/// <summary>
	/// Switches to the Long arrays and redraws; StartImage is not updated, so ImageChange and
	/// ChangeEndImage still return to the face set in Start.
	/// </summary>
	void SetLong()
	{
		TileState = "Long";
		SetImage (TileState);
	}

	/// <summary>
	/// Turns the tile to its back face in the current state without touching colour, so an alpha
	/// set by SetBackAlpha stays.
	/// </summary>
	void SetBack()
	{
		TileName = "Wall";
		SetImage (TileState);
	}

	/// <summary>
	/// Back face at 30% opacity; SetNoneAlpha and ReviveEnd restore full opacity.
	/// </summary>
	void SetBackAlpha()
	{
		TileName = "Wall";
		SetImage (TileState);
		m_Spr.color = new Color(1, 1, 1, 0.3f);
	}

	void SetNoneAlpha()
	{
		TileName = "None";
		SetImage (TileState);
		m_Spr.color = new Color(1, 1, 1, 1f);
	}

	/// <summary>
	/// Redraws the front face only; colour is left as it is.
	/// </summary>
	void SetNone()
	{
		TileName = "None";
		SetImage (TileState);
	}

	/// <summary>
	/// Nothing in this class disables the collider again.
	/// </summary>
	void SetCollider()
	{
		m_col.enabled = true;
	}


	/// <summary>
	/// Starting face captured in Start; null before Start runs.
	/// </summary>
	Sprite StartImage;
	/// <summary>
	/// Toggles between ChangeImage and the starting face. Calling it twice with the same sprite
	/// returns the tile to StartImage.
	/// </summary>
	void ImageChange(Sprite ChangeImage)
	{
		if (m_Spr.sprite == ChangeImage) 
		{
			m_Spr.sprite = StartImage;
		} 
		else 
		{
			m_Spr.sprite = ChangeImage;
		}
	}

	/// <summary>
	/// Resets to the starting face whatever the current one is.
	/// </summary>
	void ChangeEndImage()
	{
		m_Spr.sprite = StartImage;
	}

	/// <summary>
	/// Hides the tile's own sprite and turns on Child[0] to animate in its place: front tiles send
	/// "Test", wall tiles "WallRotate". On stage 3, while the tutorial is not skipped, the slower
	/// tutorial messages are sent instead. A TileName other than None or Wall turns the child on
	/// but sends nothing.
	/// </summary>
	void LeftCross()
	{
		m_Spr.enabled = false;
		Child[0].active = true;

		if (TileName == "None")
		{
			if (PlayerManager.Instance.Stage == 3) 
			{
				if (PlayerManager.Instance.Stage3ToturialSkip == false) {
					Child [0].SendMessage ("ToturialSlowRotate"); 
				} else {
					Child [0].SendMessage ("Test"); 
				}
			} 
			else
			{
				Child [0].SendMessage ("Test"); 
			}
		}
		else if (TileName == "Wall")
		{
			if (PlayerManager.Instance.Stage == 3) 
			{
				if (PlayerManager.Instance.Stage3ToturialSkip == false) {
					Child [0].SendMessage ("ToturialSlowRotate2"); 
				} else {
					Child [0].SendMessage ("WallRotate"); 
				}
			}
			else
			{
				Child [0].SendMessage ("WallRotate"); 
			}
		}
	}
	/// <summary>
	/// Same pattern on Child[1], without the stage 3 tutorial branch.
	/// </summary>
	void RightCross()
	{
		m_Spr.enabled = false;
		Child[1].active = true;

		if (TileName == "None")
		{
			Child [1].SendMessage ("Test"); 
		}
		else if (TileName == "Wall")
		{
			Child [1].SendMessage ("WallRotate");
		}
	}

	/// <summary>
	/// Same pattern on Child[2].
	/// </summary>
	void Line()
	{
		m_Spr.enabled = false;
		Child[2].active = true;

		if (TileName == "None")
		{
			Child [2].SendMessage ("Test"); 
		}
		else if (TileName == "Wall")
		{
			Child [2].SendMessage ("WallRotate");
		}
	}

	/// <summary>
	/// Sends Child[0] the same messages as the non-tutorial path of LeftCross; the Reverse forms of
	/// RightCross and Line match those methods exactly.
	/// </summary>
	void ReverseLeftCross()
	{
		m_Spr.enabled = false;
		Child[0].active = true;

		if (TileName == "None")
		{
			Child [0].SendMessage ("Test"); 
		}
		else if (TileName == "Wall")
		{
			Child [0].SendMessage ("WallRotate");
		}
	}
	void ReverseRightCross()
	{
		m_Spr.enabled = false;
		Child[1].active = true;

		if (TileName == "None")
		{
			Child [1].SendMessage ("Test"); 
		}
		else if (TileName == "Wall")
		{
			Child [1].SendMessage ("WallRotate");
		}
	}

	void ReverseLine()
	{
		m_Spr.enabled = false;
		Child[2].active = true;

		if (TileName == "None")
		{
			Child [2].SendMessage ("Test"); 
		}
		else if (TileName == "Wall")
		{
			Child [2].SendMessage ("WallRotate");
		}
	}


	/// <summary>
	/// Makes the tile's own sprite visible again and redraws it from the current fields; any active
	/// cross or line child stays on.
	/// </summary>
	public void SprView()
	{
		m_Spr.enabled = true;
		SetImage(TileState);
	}

	/// <summary>
	/// Runs LeftCross in full, including its stage 3 tutorial branch.
	/// </summary>
	void ChangeTile_toEnomy()
	{
		LeftCross();
	}

	/// <summary>
	/// Lifts the tile by 0.1 once: the guard passes only while the tile is at most 0.06 above
	/// TempPos, so with TempPos.y = 0 the first call moves y to 0.1 and later calls do nothing
	/// until MoveEnd resets it.
	/// </summary>
	void MoveOn()
	{
		if (transform.position.y <= TempPos.y + 0.06f ) 
		{
			transform.position += new Vector3 (0, 0.1f, 0);
			Child [3].active = true ;
			Child[3].SendMessage("SetOrder",m_Spr.sortingOrder);

			// Unlike ShadowSet, which sends an offset from TempPos, this sends a world position: a
			// plain tile at (2, 0.1) puts the shadow at (2, 0), while a Goal tile facing Back gets
			// (2.4, -0.3).
			Vector3 calvalue;
			if (tag == "Goal")
			{
				if (TileRotateName == "Back") 
				{
					calvalue = transform.position + new Vector3 (0.4f, -0.4f, 0);
				} 
				else if (TileRotateName == "Back_L") 
				{
					calvalue = transform.position + new Vector3 (-0.38f, -0.25f, 0);
				}
				else
				{
					calvalue = transform.position - new Vector3 (0f, 0.2f, 0);
				}
			}
			else
			{
				calvalue = transform.position - new Vector3 (0f, 0.1f, 0);
			}

			Child[3].SendMessage("SetPos",calvalue);
		}
	}

	/// <summary>
	/// Drops the tile back to TempPos and hides the shadow, undoing MoveOn.
	/// </summary>
	void MoveEnd()
	{
		transform.position = TempPos;

		if (Child [3].active) 
		{
			Child [3].active = false;
		}
	}



	/// <summary>
	/// Saves TileName for ReviveEnd. It has to run first, or ReviveEnd sets TileName to null, and
	/// SetImage then leaves the sprite as it is on a tile not tagged Start or Goal.
	/// </summary>
	void ReviveToItem()
	{
		TempTileName = TileName;
	}

	/// <summary>
	/// Restores the saved name, redraws, and clears any transparency left by SetBackAlpha.
	/// </summary>
	void ReviveEnd()
	{
		TileName = TempTileName;
		SetImage (TileState);
		m_Spr.color = new Color (1f, 1f, 1f, 1f);
	}
}
