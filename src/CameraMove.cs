using UnityEngine;

/* Main Camera: follows the sheep after each move; mutes the game music that SoundPlay plays on it */

public class CameraMove : MonoBehaviour {

    /* Set by Player after each move, cleared on arrival */
    public bool MoveCam = false;

    GameObject Player;

    /* Game BG Music AudioSource */
    private AudioSource m_Audio;

    private float Speed = 3.0f;

    void Start() {
        Player = GameObject.Find("Player");
        m_Audio = GetComponent<AudioSource>();
        if (SoundManager.Instance.MuteBG) {
            m_Audio.mute = true;
        }
    }

    void Update() {
        if (MoveCam == true) {
            // Only x and y follow the sheep; z stays where the scene put the camera.
            Vector3 Target = new Vector3(Player.transform.position.x, Player.transform.position.y, transform.position.z);
            transform.position = Vector3.MoveTowards(transform.position, Target, Speed * Time.deltaTime);
            if (transform.position == Target) {
                MoveCam = false;
            }
        }
    }

    /* Game End (Clear, CatchWolf, DontMove) -> Music Off */
    void BGSoundMute() {
        m_Audio.mute = true;
    }
}
