/*
 * Flips a tile object half a turn about X in 0.05 s steps of 20 degrees, forward or back, swapping
 * from m_spr to m_spr2 once the Euler Y reads 90 or more. When the turn ends it writes TileNames
 * to the parent's Change and calls SprView. It then restores the rotation captured in OnEnable,
 * shows m_spr again, clears Testbool and deactivates itself. The four trigger methods choose
 * "Wall" or "None" and the direction.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Advertisements;

public class ChangeTest3 : MonoBehaviour
{
  public GameObject m_spr;
  public GameObject m_spr2;

  private Quaternion RestRotation;

  public bool Testbool;
  private int num = 1;
  private float MaxTime = 0.45f;
  private float moveAngles = 20;

  private string TileNames = "None";


  void OnEnable()
  {
    RestRotation = transform.localRotation;
  }

  void Start()
  {

  }

  void Update()
  {

  }

  void Test()
  {
    TileNames = "Wall";
    // The forward triggers reset num to 1 so each step is 20 degrees; the reverse coroutine uses
    // -moveAngles directly and never reads num.
    num = 1;
    StartCoroutine("RotatesNone");


  }
  void WallRotate()
  {
    TileNames = "None";
    num = 1;
    StartCoroutine("RotatesNone");


  }
  void ReverseTest()
  {
    TileNames = "Wall";
    StartCoroutine("ReverseRotatesNone");


  }
  void ReverseWallRotate()
  {
    TileNames = "None";
    StartCoroutine("ReverseRotatesNone");

  }


  IEnumerator ReverseRotatesNone()
  {
    float Timer = 0;
    while (Timer < MaxTime)
    {
      yield return new WaitForSeconds(0.05f);
      Timer += 0.05f;
      this.transform.Rotate(-moveAngles, 0, 0);
      // Euler angles are never below zero; turning past -90 reads back as a Y of 180, so the swap
      // fires halfway as in the forward flip.
      if ((int)transform.rotation.eulerAngles.y >= 90 && !Testbool)
      {
        m_spr.SendMessage("Change1");
        m_spr.active = false;
        m_spr2.active = true;
        m_spr2.SendMessage("Change1");
        Testbool = true;
      }

    }



    transform.parent.gameObject.GetComponent<Change>().TileName = TileNames;
    transform.parent.gameObject.GetComponent<Change>().SprView();


    // The rest rotation is put back before deactivating, so the next OnEnable records the same
    // pose.
    this.transform.localRotation = RestRotation;
    m_spr.active = true;
    m_spr2.active = false;
    Testbool = false;

    this.gameObject.active = false;
  }

  IEnumerator RotatesNone()
  {
    float Timer = 0;
    while (Timer < MaxTime)
    {
      yield return new WaitForSeconds(0.05f);
      Timer += 0.05f;
      // This makes about nine steps of 20 degrees. From a rest pose with no Y turn, Y reads 180
      // once X passes 90, so the swap comes on the fifth step.
      this.transform.Rotate(moveAngles * num, 0, 0);
      if ((int)transform.rotation.eulerAngles.y >= 90 && !Testbool)
      {
        m_spr.SendMessage("Change1");
        m_spr.active = false;
        m_spr2.active = true;
        m_spr2.SendMessage("Change1");
        Testbool = true;
      }

    }



    transform.parent.gameObject.GetComponent<Change>().TileName = TileNames;
    transform.parent.gameObject.GetComponent<Change>().SprView();

    this.transform.localRotation = RestRotation;
    m_spr.active = true;
    m_spr2.active = false;
    Testbool = false;

    this.gameObject.active = false;
  }
}
