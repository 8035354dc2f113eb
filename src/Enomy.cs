using UnityEngine;
using System.Collections;

/* Wolf(Enomy): follows the sheep's road one tile a move */

public class Enomy : MonoBehaviour {

    GameObject GameUI;

    /* Stop-wolf item mark (child, off in the prefab) */
    GameObject DontMove;

    private SpriteRenderer m_Spr;

    /* Index of the wolf's tile in EnomyManager.EnomyRoad */
    private int RoadNum = 0;

    /* Warning shown: wolf off the screen */
    private bool WarningOn = false;

    // FrontBack Check
    private string FBName = "Front";

    /// <summary>
    /// Awake, not Start: EnomyManager sends Warning right after Instantiate.
    /// </summary>
    void Awake() {
        GameUI = GameObject.Find("GameUI");
        DontMove = transform.Find("DontMove").gameObject;
        m_Spr = GetComponent<SpriteRenderer>();
        RoadNum = 0;
        EnomyManager.Instance.EnomySetNum = EnomyManager.Instance.EnomyStartNum;
    }

    void Warning() {
        Vector3 View = Camera.main.WorldToViewportPoint(transform.position);
        if (View.x < 0 || View.x > 1 || View.y < 0 || View.y > 1) {
            GameUI.SendMessage("Warning", new Vector2(View.x, View.y));
            WarningOn = true;
        }
    }

    /* Player MoveAni -> Next Tile of the sheep's road */
    void CheckMoveTile() {
        RoadNum++;
        Change Tile = EnomyManager.Instance.EnomyRoad[RoadNum].GetComponent<Change>();
        // EnomySetNum still holds the tile being left, which ImageChange needs.
        ImageChange(Tile.TileNum);
        EnomyManager.Instance.EnomySetNum = Tile.TileNum;
        StartCoroutine("MoveAni", Tile.TempPos + new Vector3(0, 0.15f, 0));
    }

    IEnumerator MoveAni(Vector3 Pos) {
        // The sheep's jump: x evenly, y up then down, skewed by the height difference.
        float TImer = 0;
        float MoveX = (Pos.x - transform.position.x) / 25;
        float MoveY = (Pos.y - transform.position.y) / 25;
        while (TImer < 0.25f) {
            if (TImer < 0.125f) {
                transform.position += new Vector3(MoveX, MoveY + 0.04f);
            } else {
                transform.position += new Vector3(MoveX, MoveY - 0.04f);
            }
            yield return new WaitForSeconds(0.01f);
            TImer += 0.01f;
        }
        transform.position = Pos;

        if (WarningOn == true) {
            Vector3 View = Camera.main.WorldToViewportPoint(transform.position);
            if (View.x >= 0 && View.x <= 1 && View.y >= 0 && View.y <= 1) {
                GameUI.SendMessage("WarningEnd");
                WarningOn = false;
            }
        }
        if (EnomyManager.Instance.EnomySetNum == PlayerManager.Instance.PlayerSetNum) {
            GameUI.SendMessage("CatchWolf");
        }
    }

    /* Don't Move Item */
    void OnImageDontMove() {
        DontMove.active = true;
    }

    void OffImageDontMove() {
        DontMove.active = false;
    }

    /* Enomy Img Change: as Player.ImageChange, up a row faces front, down a row back; 0/1 front left/right, 2/3 back */
    void ImageChange(int num) {
        int SetNum = EnomyManager.Instance.EnomySetNum;
        int MXSize = PlayerManager.Instance.MX_Size;
        int Row = num / MXSize, SetRow = SetNum / MXSize;
        if (Row > SetRow) {
            FBName = "Front";
        } else if (Row < SetRow) {
            FBName = "Back";
        }
        // An even row's right-hand diagonals keep the column; an odd row's move one column right.
        bool Right = num % MXSize > SetNum % MXSize || (Row != SetRow && num % MXSize == SetNum % MXSize && SetRow % 2 == 0);
        m_Spr.sprite = ImagesManager.Instance.EnomyImage[(FBName == "Front" ? 0 : 2) + (Right ? 1 : 0)];
    }
}
