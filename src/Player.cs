/*
 * Drives the player character on a tile grid by turning a tap on an allowed tile into a jump, then
 * passing the turn to the map, camera and enemy. Start caches scene objects and the four facing
 * sprites. While ItemUse is false, Update runs the per-stage tutorial triggers, sends MoveCheck
 * when Ready is set, and then accepts one tile tap. MoveAni animates the jump and only at its end
 * commits TempSetNum as the player's tile and asks Maps to rotate tiles. MoveEnd later sets Ready
 * again after 0.6 s, which closes the loop. Item and pause handling share the ItemUse,
 * UseItemRotate and UseStopWolf flags with this loop.
 */
using UnityEngine; // 유니티의 엔진에 들어있는 기능들(GameObejct, Transform, SpriteRenderer등)을 우리 스크립트에서 사용하도록 해주는 코드
using System.Collections; // InumaratorWork앞에 IEnnumarator를 사용해서 일정시간 업데이트 여부를 결정하도록 도와주는 코드
using System.Collections.Generic;

/* Character and Tile Interaction Class */

public class Player : MonoBehaviour {

    /* Item Use */
    private bool UseItemRotate = false;
    /// <summary>
    /// Set by DontMoveItemUse and consumed by MoveAni on the next enemy turn, where it is turned
    /// into UseDontMoveItem so the enemy skips exactly one CheckMoveTile.
    /// </summary>
    private bool UseStopWolf = false;
    private bool UseRevive = false;

    /// <summary>
    /// Renderer whose sprite ImageChange swaps to show which way the character faces.
    /// </summary>
    public SpriteRenderer Character;

    /* Touch Over World TileTemp */
    private int TempSetNum = 0;

    /* On/Off Touch Input */
    private bool TouchOn = false;

    /// <summary>
    /// While true, tap input in Update is ignored; ToturialOn and ToturialOff are the only setters
    /// besides Start and SkipToturial.
    /// </summary>
    public bool Toturial = false;
    /// <summary>
    /// Makes each stage's tutorial trigger in Update fire once per scene, even though the tile
    /// condition stays true on later frames.
    /// </summary>
    private bool Once = false;

    /// <summary>
    /// True from an accepted tap until WaitReady runs; SkipReadyOn reads it so it does not raise
    /// Ready while a move is still pending.
    /// </summary>
    private bool RotateTileBool = false;

    /* Player AudioSource */
    private AudioSource m_Audio;

    /// <summary>
    /// Receiver of the tutorial and popup messages; it must exist, because SendMessage by default
    /// logs an error when no component handles the method.
    /// </summary>
    public GameObject GameUI = null;


    /* Toturial Skip Only Stage 1,2,3 */
    public bool ToturialSkip;


    /* Set Player Tile */
    public int PlayerSetTileNum = 8;

    /* Maps Move Script Connect */
    GameObject Maps;

    /// <summary>
    /// Filled in Start from ImagesManager; ImageChange uses indices 0 and 1 while FBName is Front,
    /// and 2 and 3 once it is Back.
    /// </summary>
    private Sprite[] SpriteImage = new Sprite[4];

    /* TouchTOCamera(EnableTile) GameObject */
    GameObject Touch;

    // Camera object
    GameObject Cams = null;

    // Options
    // Play spot check Temp
    public GameObject ItemsButton;

    /// <summary>
    /// One-shot request: on the next Update with ItemUse false, MoveCheck is sent for the current
    /// tile and touch input is enabled, then the flag is cleared.
    /// </summary>
    public bool Ready = true;
    /// <summary>
    /// True only while MoveAni is running; MoveAniRevive does not set it.
    /// </summary>
    public bool moving;
    /// <summary>
    /// Pause popup that Update shows on Escape (Android) or the C key.
    /// </summary>
    public GameObject BackPopup;

    // Item use? check
    public bool ItemUse = false;

    // Don't Move Item Use Check
    private bool UseDontMoveItem = false;

    // FrontBack Check
    public string FBName = "Front";

    /// <summary>
    /// Looks objects up by exact scene name, so renaming Maps, Touch or Main Camera breaks every
    /// later SendMessage and GetComponent on them.
    /// </summary>
    void Start() {
        Maps = GameObject.Find("Maps");
        Touch = GameObject.Find("Touch");
        Cams = GameObject.Find("Main Camera");
        CracterDrow();
        // Stage 1,2,4 ToturialOn
        int ThistStage = PlayerManager.Instance.Stage;
        // These stages start inside the tutorial with Ready false, so no MoveCheck is sent and no
        // tap is taken until ReadyOn or SkipReadyOn ends it.
        if (ThistStage == 1 || ThistStage == 2 || ThistStage == 4) {
            Toturial = true;
            Ready = false;
        }
        Once = false;
        ToturialSkip = false;
        m_Audio = GetComponent<AudioSource>();
        SpriteImage[0] = ImagesManager.Instance.PlayerImage[0];
        SpriteImage[1] = ImagesManager.Instance.PlayerImage[1];
        SpriteImage[2] = ImagesManager.Instance.PlayerImage[2];
        SpriteImage[3] = ImagesManager.Instance.PlayerImage[3];
        // Overrides the inspector default of 8 with the tile PlayerManager holds for this stage.
        PlayerSetTileNum = PlayerManager.Instance.PlayerSetNum;
    }


    /// <summary>
    /// Everything in the first block is skipped while ItemUse is true, which is how the pause popup
    /// and item waits freeze normal play.
    /// </summary>
    void Update() {
        if (!ItemUse) {
            if (!ToturialSkip) {
                if (PlayerManager.Instance.Stage == 1) {
                    // Stage 1 stops the player for its tutorial on arriving at tile 2, and stages
                    // 3 and 5 do the same at tile 4; Once keeps each from repeating.
                    if (Once == false && PlayerSetTileNum == 2) {
                        GameUI.SendMessage("FingerClose");
                        GameUI.SendMessage("Toturial");
                        Ready = false;
                        Once = true;
                        Maps.SendMessage("MoveDown");
                        ToturialOn();
                    }
                } else if (PlayerManager.Instance.Stage == 3) {
                    if (Once == false && PlayerSetTileNum == 4) {
                        GameUI.SendMessage("FingerClose");
                        GameUI.SendMessage("Stage3_ButtonOn");
                        Ready = false;
                        Once = true;
                        Maps.SendMessage("MoveDown");
                        GameUI.SendMessage("Toturial");
                        ToturialOn();
                    }
                } else if (PlayerManager.Instance.Stage == 5) {
                    if(Once == false && PlayerSetTileNum == 4) {
                        GameUI.SendMessage("PopUp_Stage5");
                        GameUI.SendMessage("Toturial");
                        Ready = false;
                        Once = true;
                        ToturialOn();
                    }
                }
            }

            // Ready has just been set by Start's default, WaitReady, ReadyOn, SkipReadyOn or
            // MoveAniRevive; clearing it here means MoveCheck is sent once per turn.
            if (Ready == true) { // Fist Start
                Maps.SendMessage("MoveCheck", PlayerSetTileNum);
                Ready = false;
                TouchOn = true;
            }
            if (TouchOn == true && Toturial == false) {
                // A tap counts on button release, and only when TouchToCamera reports CheckTileOn,
                // so input is ignored while that script has it switched off.
                if (Input.GetMouseButtonUp(0)) { // When touch end
                    if (Touch.GetComponent<TouchToCamera>().CheckTileOn == true) {
                        Vector2 ray = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                        Ray2D ray2D = new Ray2D(ray, Vector2.zero);
                        RaycastHit2D hit = Physics2D.Raycast(ray2D.origin, ray2D.direction);
                        if (hit.collider != null) {
                            // The hit must be on layer 1, with a Change whose TileName is "None",
                            // and Maps.ClickCheck must approve its TileNum; otherwise the tap is
                            // dropped and TouchOn stays true.
                            if (hit.collider.gameObject.layer == 1 && hit.collider.GetComponent<Change>().TileName == "None") {
                                if (Maps.GetComponent<Maps>().ClickCheck(hit.collider.GetComponent<Change>().TileNum) == true) { // can you Move? Check
                                    MovePos(hit.collider.GetComponent<Change>().TempPos); // Player Moving!!
                                    TempSetNum = hit.collider.GetComponent<Change>().TileNum; // Player's Temps 
                                    // Runs after MovePos but before MoveAni updates
                                    // PlayerSetTileNum, because that coroutine only gets past its
                                    // first yield later, so ImageChange compares the target with
                                    // the old tile.
                                    ImageChange(TempSetNum);
                                    PlayerManager.Instance.PlayTurn++;
                                    EnomyManager.Instance.EnomyRoad.Add(hit.collider.gameObject);
                                    // Closes input for the rest of the turn; only the next Ready
                                    // cycle opens it again.
                                    TouchOn = false;
                                    RotateTileBool = true;
                                }
                            }
                        }
                    }
                }
            }
        }


        // Item Use
        if (UseItemRotate == true && Touch.GetComponent<TouchToCamera>().CheckTileOn == true) { // Item I Rotate Use
            // Rotate-item mode skips the TileName check that a normal move applies, so any tile on
            // layer 1 accepted by ClickCheck can be chosen.
            if (Input.GetMouseButtonUp(0)) { // When touch end
                Vector2 ray = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                Ray2D ray2D = new Ray2D(ray, Vector2.zero);
                RaycastHit2D hit = Physics2D.Raycast(ray2D.origin, ray2D.direction);
                if (hit.collider != null) {
                    if (hit.collider.gameObject.layer == 1 && Maps.GetComponent<Maps>().ClickCheck(hit.collider.GetComponent<Change>().TileNum) == true) {
                        Maps.SendMessage("RotateItem", hit.collider.GetComponent<Change>().TileNum);
                        UseItemRotate = false;
                        // Clears ItemUse after 0.3 s, so normal input stays blocked briefly after
                        // the rotation is sent.
                        StartCoroutine("WaitItem");
                        ItemsButton.SendMessage("AllOptionColEnable");
                    }
                }
            }
        }


        if (Application.platform == RuntimePlatform.Android) {
            if (Input.GetKeyDown(KeyCode.Escape)) {
                // Pausing is refused while the stop or rotate item is waiting to be spent, so
                // those flags cannot be stranded under the popup.
                if (UseStopWolf == false && UseItemRotate == false) {
                    BackPopup.active = true;
                    ItemUse = true;
                }
            } // Android Esc Pause
        }
        if (Input.GetKeyDown(KeyCode.C)) {
            if (UseStopWolf == false && UseItemRotate == false) {
                BackPopup.active = true;
                ItemUse = true;
            }
        } // Window C Pause

    }

    /* Only Using Item Function */

    // Call Item
    void ReverseItemUse() {
        // Disables tap moves, then after a 0.2 s delay switches Update into rotate-item mode for
        // the next tile tap.
        TouchOn = false;
        Maps.SendMessage("ItemToReverceTile", PlayerSetTileNum);
        StartCoroutine("WaitItemUseTest");
    }

    /// <summary>
    /// Returns the tile of the last accepted tap, which differs from PlayerSetTileNum during a jump
    /// until MoveAni commits it.
    /// </summary>
    public int OnPosNum() {
        return TempSetNum;
    }

    void DontMoveItemUse() {
        UseStopWolf = true;
        StartCoroutine("WaitItem");
    }

    void SetItemUse() {
        ItemUse = true;
    }

    /* Item Rotate Wait -> Fast or Bug => Make Waited of 0.2f Second */
    IEnumerator WaitItemUseTest() {
        yield return new WaitForSeconds(0.2f);
        UseItemRotate = true;
    }
    
    /* Don't Move Wolf(Enomy) Item Wait */
    IEnumerator WaitItem() {
        yield return new WaitForSeconds(0.3f);
        ItemUse = false;
    }

    IEnumerator WaitOption() {
        yield return new WaitForSeconds(0.1f);
        ItemUse = false;
    }
    
    /* Only Stage 1 and 2 And 3 */
    public void SkipButtonSelect() {
        SkipToturial();
    }

    /* Only Stage 5 And 6 Clear?/GaveOver? */
    void ClearSoundOn() {
        InGameSoundManager.Instance.ClearSound(m_Audio);
    }

    void DieSound() {
        InGameSoundManager.Instance.DieSound(m_Audio);
    }

    /* Character Img Change */
    void ImageChange(int num) {
        // Treats tiles as rows of MX_Size numbered left to right, with odd and even rows offset,
        // so the diagonal neighbours differ by row parity; Divcount is the current row. Example
        // with MX_Size 4: from tile 5 (row 1, odd) a move to 10 faces Front with sprite 1, and a
        // move to 1 faces Back with sprite 2.
        int MXSize = PlayerManager.Instance.MX_Size;
        int Divcount = PlayerSetTileNum / MXSize;
        // Even row example, tile 9 with MX_Size 4: 13 gives Front and sprite 1, 12 gives Front and
        // sprite 0, 5 gives Back and sprite 3, 4 gives Back and sprite 2.
        if (Divcount % 2 == 0) {
            if (num == PlayerSetTileNum + MXSize) {
                FBName = "Front";
                Character.sprite = SpriteImage[1];
            } else if (num == PlayerSetTileNum + 1) {
                // Sideways moves keep the current FBName and only pick that side's sprite; a num
                // matching no neighbour leaves the sprite unchanged.
                if (FBName == "Front") {
                    if (MXSize == 2) {
                        Character.sprite = SpriteImage[0];
                    } else {
                        Character.sprite = SpriteImage[1];
                    }
                } else if (FBName == "Back") {
                    Character.sprite = SpriteImage[3];
                }
            } else if (num == PlayerSetTileNum - MXSize) {
                FBName = "Back";
                Character.sprite = SpriteImage[3];
            } else if (num == PlayerSetTileNum - (MXSize + 1)) {
                FBName = "Back";
                Character.sprite = SpriteImage[2];
            } else if (num == PlayerSetTileNum - 1) {
                if (FBName == "Front") {
                    Character.sprite = SpriteImage[0];
                } else if (FBName == "Back") {
                    Character.sprite = SpriteImage[2];
                }
            } else if (num == PlayerSetTileNum + (MXSize - 1)) {
                FBName = "Front";
                Character.sprite = SpriteImage[0];
            }
        } else {
            if (num == PlayerSetTileNum + (MXSize + 1)) {
                FBName = "Front";
                Character.sprite = SpriteImage[1];
            } else if (num == PlayerSetTileNum + 1) {
                if (FBName == "Front") {
                    Character.sprite = SpriteImage[1];
                } else if (FBName == "Back") {
                    Character.sprite = SpriteImage[3];
                }
            } else if (num == PlayerSetTileNum - (MXSize - 1)) {
                FBName = "Back";
                Character.sprite = SpriteImage[3];
            } else if (num == PlayerSetTileNum - MXSize) {
                FBName = "Back";
                Character.sprite = SpriteImage[2];
            } else if (num == PlayerSetTileNum - 1) {
                if (FBName == "Front") {
                    Character.sprite = SpriteImage[0];
                } else if (FBName == "Back") {
                    Character.sprite = SpriteImage[2];
                }
            } else if (num == PlayerSetTileNum + MXSize) {
                FBName = "Front";
                Character.sprite = SpriteImage[0];
            }
        }
    }
    
    /* Retoturial Rotate Code(Temp) */
    void ToturialWait() {
        // Sends Toturial to GameUI again after 0.5 s instead of immediately.
        StartCoroutine("WaitToToturialRotate");
    }

    IEnumerator WaitToToturialRotate() {
        yield return new WaitForSeconds(0.5f);
        GameUI.SendMessage("Toturial");
    }

    /* Move Character to Target Tile */
    void MoveEnd() { // RorateTile End CheckTime
        // The 0.6 s wait in WaitReady separates the tile rotation started at the end of MoveAni
        // from the next MoveCheck.
        StartCoroutine("WaitReady");
    }

    void GetPos(Vector3 pos) { // StartPos
        // The 0.1 upward offset matches MovePos and ReviveMovePos, so all placements stand
        // slightly above the tile's position.
        gameObject.transform.position = pos + new Vector3(0, 0.1f);
    }

    void MovePos(Vector3 Pos) {
        StartCoroutine("MoveAni", Pos + new Vector3(0, 0.1f));
    }

    IEnumerator MoveAni(Vector3 Pos) {
        moving = true;
        InGameSoundManager.Instance.JumpSound(m_Audio);
        float TImer = 0;
        // Each step moves a fixed share of the distance rather than interpolating. X gives dx/25
        // per step after the 2.5 division; Y rises by (0.1 + dy/10)/2.5 and falls by (0.1 -
        // dy/10)/2.5. With dy 0 that is 0.04 up for about 13 steps and 0.04 down for about 12, so
        // the path is an arc. Leftover error is removed by the final snap to Pos.
        float MoveX = Mathf.Abs((gameObject.transform.position.x - Pos.x) / 10);
        float MoveUpY = 0.1f;
        float MoveDownY = 0.1f;
        if (gameObject.transform.position.y == Pos.y) {
            MoveUpY = MoveUpY;
            MoveDownY = MoveDownY;
        } else if (gameObject.transform.position.y < Pos.y) {
            float Temps = (Pos.y - gameObject.transform.position.y) / 10;
            MoveUpY += Temps;
            MoveDownY -= Temps;
        } else if (gameObject.transform.position.y > Pos.y) {
            float Temps = (gameObject.transform.position.y - Pos.y) / 10;
            MoveUpY -= Temps;
            MoveDownY += Temps;
        }
        if (gameObject.transform.position.x < Pos.x) {
            MoveX = MoveX;
        } else {
            MoveX = -MoveX;
        }
        MoveX /= 2.5f;
        MoveUpY /= 2.5f;
        MoveDownY /= 2.5f;
        // TImer counts loop passes, not real time. Each WaitForSeconds lasts at least one frame,
        // so at low frame rates the jump takes longer than 0.25 s.
        while (TImer < 0.25f) {
            if (TImer < 0.125f) {
                transform.position += new Vector3(MoveX, MoveUpY);
            } else {
                transform.position += new Vector3(MoveX, -MoveDownY);
            }
            // From about the eighteenth step on, MoveDown is sent to Maps on every remaining pass,
            // not once.
            if (TImer >= 0.18f) {
                Maps.SendMessage("MoveDown");
            }
            yield return new WaitForSeconds(0.01f);
            TImer += 0.01f;
        }


        // Stage 5 Create and Boss(Wolf;Enomy) Move
        // Enomy(Boss) Next
        if (PlayerManager.Instance.Stage >= 5) {
            // The enemy is created on the fifth completed turn, right after the stage 5 tutorial
            // popup when it has not been skipped.
            if (PlayerManager.Instance.PlayTurn == 5) {
                if (ToturialSkip == false && PlayerManager.Instance.Stage == 5) {
                    GameUI.SendMessage("PopUp_Stage5");
                    GameUI.SendMessage("Toturial");
                    Ready = false;
                    ToturialOn();
                }
                EnomyManager.Instance.CreateEnomy();
            }
        }
        if (PlayerManager.Instance.PlayTurn > 5) {
            if (GameObject.Find("Enomy(Clone)")) {
                // A stop-item turn uses up UseStopWolf and skips the enemy's move. On the
                // following turn UseDontMoveItem makes it clear the stop image before moving
                // again.
                if (UseStopWolf == true) {
                    UseStopWolf = false;
                    UseDontMoveItem = true;
                } else {
                    if (UseDontMoveItem == true) {
                        GameObject.Find("Enomy(Clone)").SendMessage("OffImageDontMove");
                        UseDontMoveItem = false;
                    }
                    GameObject.Find("Enomy(Clone)").SendMessage("CheckMoveTile");
                }
            }
        }

        // Player(Rat) Move End
        PlayerManager.Instance.PlayerSetNum = TempSetNum;
        PlayerSetTileNum = TempSetNum;
        Maps.SendMessage("RotateTileStart", PlayerSetTileNum);
        Cams.GetComponent<CameraMove>().MoveCam = true;
        gameObject.transform.position = Pos;
        moving = false;
    }

    // Player Ready On -> CanTileRotate function(RotateTileStart)
    IEnumerator WaitReady() {
        yield return new WaitForSeconds(0.6f);
        Ready = true;
        RotateTileBool = false;
    }

    /* Revive Item Use*/
    void ReviveMovePos(Vector3 Pos) {
        // Same arc as MovePos but slower; it reuses TempSetNum, the tile from the last accepted
        // tap, as the tile being returned to.
        StartCoroutine("MoveAniRevive", Pos + new Vector3(0, 0.1f));
    }

    IEnumerator MoveAniRevive(Vector3 Pos) {
        InGameSoundManager.Instance.JumpSound(m_Audio);
        float TImer = 0;
        float MoveX = Mathf.Abs((gameObject.transform.position.x - Pos.x) / 10);
        float MoveUpY = 0.1f;
        float MoveDownY = 0.1f;
        if (gameObject.transform.position.y == Pos.y) {
            MoveUpY = MoveUpY;
            MoveDownY = MoveDownY;
        } else if (gameObject.transform.position.y < Pos.y) {
            float Temps = (Pos.y - gameObject.transform.position.y) / 10;
            MoveUpY += Temps;
            MoveDownY -= Temps;
        } else if (gameObject.transform.position.y > Pos.y) {
            float Temps = (gameObject.transform.position.y - Pos.y) / 10;
            MoveUpY -= Temps;
            MoveDownY += Temps;
        }
        if (gameObject.transform.position.x < Pos.x) {
            MoveX = MoveX;
        } else {
            MoveX = -MoveX;
        }

        // Dividing by 5 over a 0.5 s loop gives about 50 smaller steps, twice as many as MoveAni,
        // covering the same total distance.
        MoveX /= 5;
        MoveUpY /= 5;
        MoveDownY /= 5;
        while (TImer < 0.5f) {
            if (TImer < 0.25f) {
                transform.position += new Vector3(MoveX, MoveUpY);
            } else {
                transform.position += new Vector3(MoveX, -MoveDownY);
            }
            if (TImer >= 0.45f) {
                Maps.SendMessage("MoveDown");
            }
            yield return new WaitForSeconds(0.01f);
            TImer += 0.01f;
        }
        // Player Set Tile
        PlayerManager.Instance.PlayerSetNum = TempSetNum;
        PlayerSetTileNum = TempSetNum;
        gameObject.transform.position = Pos;
        Maps.SendMessage("TilesChageToReviveEnd", PlayerSetTileNum);
        // Raises Ready directly, with no WaitReady delay, and leaves moving and RotateTileBool
        // untouched.
        Ready = true;
    }

    IEnumerator ReadyOn() { // Stage 1 Toturial Check
        yield return new WaitForSeconds(0.01f);
        Ready = true;
        ToturialOff();
    }

    IEnumerator SkipReadyOn() { // If toturial skip -> Ready on and toturial off
        yield return new WaitForSeconds(0.01f);
        // On stage 3 Ready is left alone here, and elsewhere only raised when no move awaits
        // WaitReady, which will raise it itself.
        if (PlayerManager.Instance.Stage == 3) {

        } else if (RotateTileBool == false) {
            Ready = true;
        }
        ToturialOff();
    }

    void CracterUnDrow() {
        // Finds the child named "rat" by exact name; the call fails if that child is missing.
        transform.Find("rat").GetComponent<SpriteRenderer>().enabled = false;
    }

    void CracterDrow() {
        transform.Find("rat").GetComponent<SpriteRenderer>().enabled = true;
    }

    void ToturialOn() {
        Toturial = true;
    }

    void ToturialOff() {
        Toturial = false;
    }

    void SkipToturial() {
        // Clears both flags together, so taps resume at once, and records on PlayerManager that
        // the stage 3 tutorial was skipped.
        ToturialSkip = true;
        Toturial = false;
        GameUI.SendMessage("ToturialSkip");
        PlayerManager.Instance.Stage3ToturialSkip = true;
    }
}
