/*
 * Runs a timed half turn of a tile about X, 20 degrees every 0.05 s, in either direction, and
 * swaps from m_spr to m_spr2 at the midpoint, guarded by Testbool so it happens once. After the
 * loop, the parent's Change receives TileNames and SprView runs. The rotation, the two children
 * and Testbool then go back to their starting state, and the object turns itself off.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ChangeTest4 : MonoBehaviour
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
    // num is set to 1 on each forward trigger and nowhere else changed, so RotatesNone turns 20
    // degrees a step; the reverse path never reads num.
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
      // eulerAngles.y is never negative; turning past -90 reads back as 180, so the swap fires
      // halfway as in the forward flip.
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

  IEnumerator RotatesNone()
  {


    float Timer = 0;
    while (Timer < MaxTime)
    {
      yield return new WaitForSeconds(0.05f);
      Timer += 0.05f;
      // With Timer summing 0.05 up to MaxTime, this makes about nine steps of 20 degrees. From a
      // rest pose with no Y turn, Y reads 180 once X passes 90, so the swap fires at step five.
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

    // Resetting before deactivation keeps the pose OnEnable captures next time equal to this one.
    this.transform.localRotation = RestRotation;
    m_spr.active = true;
    m_spr2.active = false;
    Testbool = false;

    this.gameObject.active = false;
  }
}
