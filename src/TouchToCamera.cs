using UnityEngine;
using System.Collections;

/* Drag Camera Move, Tutorial Zoom Out */

public class TouchToCamera : MonoBehaviour {

    /* false after a drag: Player takes no tap until the next press */
    public bool CheckTileOn = true;

    GameObject GameUI;

    Vector3 StartPos;
    Vector3 LastPos;

    /* Moving more than this (pixels) makes a drag */
    private float DragLength = 10.0f;

    void Start() {
        GameUI = GameObject.Find("GameUI");
    }

    void Update() {
        if (Input.GetMouseButtonDown(0)) { // Touch start
            StartPos = Input.mousePosition;
            LastPos = Input.mousePosition;
            CheckTileOn = true;
        } else if (Input.GetMouseButton(0)) { // Touching
            if (CheckTileOn == true && (Input.mousePosition - StartPos).magnitude > DragLength) {
                CheckTileOn = false;
            }
            if (CheckTileOn == false) {
                // The world point under the finger stays under it: the camera moves the other way.
                Vector3 Move = Camera.main.ScreenToWorldPoint(LastPos) - Camera.main.ScreenToWorldPoint(Input.mousePosition);
                Camera.main.transform.position += new Vector3(Move.x, Move.y, 0);
                LastPos = Input.mousePosition;
            }
        }
    }

    /* Stage 2, 4 Toturial */
    void ZoomInZoomOut(int num) {
        StartCoroutine("ZoomOut", num);
    }

    IEnumerator ZoomOut(int num) {
        float Size = Camera.main.orthographicSize;
        // Half the view as large as the whole board shows all of it from any tile.
        float ZoomSize = Mathf.Max(PlayerManager.Instance.MY_Size * 0.73f, PlayerManager.Instance.MX_Size * (float)Screen.height / Screen.width) + 0.5f;
        for (int i = 1; i <= 50; i++) {
            Camera.main.orthographicSize = Size + (ZoomSize - Size) * i / 50;
            yield return new WaitForSeconds(0.01f);
        }
        yield return new WaitForSeconds(1.0f);
        for (int i = 1; i <= 50; i++) {
            Camera.main.orthographicSize = ZoomSize + (Size - ZoomSize) * i / 50;
            yield return new WaitForSeconds(0.01f);
        }
        Camera.main.orthographicSize = Size;
        GameUI.SendMessage("Stage_ZoomOutEnd", num);
    }
}
