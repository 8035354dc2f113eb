/*
 * Manages spawning of the enemy pawn through a single scene instance. Awake resets the player's
 * turn counter and claims the static Instance, destroying any later duplicate. CreateEnomy places
 * the enemy prefab on the first tile of EnomyRoad, records that tile's number, and flags the enemy
 * as created. From stage 6 on it also asks Items to add an enemy item. It then sends the new enemy
 * a Warning message, so EnomyRoad must hold at least one tile first.
 */
using System.Collections.Generic;
using UnityEngine;

public class EnomyManager : MonoBehaviour
{

    public GameObject Enomys;
    public GameObject GameUI, Cams;
    public int EnomySetNum;
    #region 적방향이동
    [HideInInspector]
    public List<GameObject> EnomyRoad = new List<GameObject>();

    public int EnomyStartNum;
    public bool EnomyCreate = false;
    #endregion
    public GameObject Items;

    Vector3 Out_pos;
    Vector2 Out_XY;
    public static EnomyManager Instance = null;
    #region 싱글톤선언
    void Awake()
    {
        // This runs before the singleton check, so even a duplicate that is about to be destroyed
        // resets PlayTurn to 0.
        PlayerManager.Instance.PlayTurn = 0;

        if (Instance == null)
        {
            Instance = this;
        }

        else if (Instance != this)
        {
            Destroy(gameObject);
        }

    }
    #endregion
    public void CreateEnomy()
    {
        if (SoundManager.Instance.VibrationOnOff)
        {
            Handheld.Vibrate();
        }

        // EnomyRoad[0] must carry a Change component.
        EnomyStartNum = EnomyRoad[0].GetComponent<Change>().TileNum;

        GameObject Enomy = Instantiate(Enomys, EnomyRoad[0].gameObject.transform.position + new Vector3(0, 0.1f, 0), transform.rotation);
        Enomy.transform.localScale = new Vector3(0.2f, 0.2f, 0.2f);
        // The spawn is 0.1 above the tile, and this line adds another 0.05 on y and forces z to
        // -1.
        Enomy.transform.position = new Vector3(Enomy.transform.position.x, Enomy.transform.position.y + 0.05f, -1);
        Enomy.transform.parent = transform;

        EnomyCreate = true;

        if (PlayerManager.Instance.Stage >= 6)
        {
            Items.SendMessage("CreateEnomyItem");
        }

        Enomy.SendMessage("Warning");
    }
}
