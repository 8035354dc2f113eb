/*
 * Turns a tile object about its X axis in timed steps, swaps the visible child from m_spr to
 * m_spr2 halfway through, then hands a tile name to the parent's Change component and calls its
 * SprView. Each trigger method sets TileNames and starts one coroutine by name. The coroutine then
 * does the swap, the reset and the final self-deactivation. Testbool limits the swap to once per
 * turn and is cleared with the rest of the state.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ChangeTest2 : MonoBehaviour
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
    // Captured on each enable. Every coroutine restores this rotation before deactivating the
    // object, so the next enable records the same pose.
    RestRotation = transform.localRotation;
  }



  /// <summary>
  /// None of the trigger methods is called in this class; each fixes which name Change receives
  /// after the turn, "Wall" or "None", and which coroutine runs.
  /// </summary>
  void ToturialSlowRotate()
  {
    TileNames = "Wall";
    StartCoroutine("RotatesNoneSlow");


  }
  void ToturialSlowRotate2()
  {
    TileNames = "None";
    StartCoroutine("RotatesNoneSlow");

  }


  void Test()
  {
    TileNames = "Wall";
    StartCoroutine("RotatesNone");


  }
  void WallRotate()
  {
    TileNames = "None";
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
      // eulerAngles components lie in the range 0 to 360; turning past -90 reads back as a Y of
      // 180, as turning past 90 does, so the images swap halfway as in the forward flip.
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

  /// <summary>
  /// Every 0.05 s this turns 20 * num degrees about X until Timer reaches MaxTime, about nine steps
  /// or close to a half turn. From a rest pose with no Y turn, Euler Y reads 180 once X passes 90,
  /// so the swap fires on the fifth step, at 100 degrees.
  /// </summary>
  IEnumerator RotatesNone()
  {
    float Timer = 0;
    while (Timer < MaxTime)
    {
      yield return new WaitForSeconds(0.05f);
      Timer += 0.05f;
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

    // Change gets the name only after the turn ends. Rotation and children are then reset before
    // the object deactivates itself, which also ends any coroutine still running on it.
    transform.parent.gameObject.GetComponent<Change>().TileName = TileNames;
    transform.parent.gameObject.GetComponent<Change>().SprView();


    this.transform.localRotation = RestRotation;
    m_spr.active = true;
    m_spr2.active = false;
    Testbool = false;

    this.gameObject.active = false;
  }
  /// <summary>
  /// Same flip with a quarter of the step: 5 degrees every 0.025 s until 0.9 s, about 36 steps,
  /// with the swap on the step that passes 90 degrees, the nineteenth at 95.
  /// </summary>
  IEnumerator RotatesNoneSlow()
  {
    float Timer = 0;
    while (Timer < 0.9f)
    {
      yield return new WaitForSeconds(0.025f);
      Timer += 0.025f;
      this.transform.Rotate(moveAngles * 0.25f, 0, 0);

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
  /// <summary>
  /// Same timing and angle as ReverseRotatesNone; nothing in this class starts it.
  /// </summary>
  IEnumerator ReverseRotatesNoneSlow()
  {
    float Timer = 0;
    while (Timer < MaxTime)
    {
      yield return new WaitForSeconds(0.05f);
      Timer += 0.05f;
      this.transform.Rotate(-moveAngles, 0, 0);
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
