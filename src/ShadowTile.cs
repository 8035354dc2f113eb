/*
 * Caches its SpriteRenderer on enable; SetOrder sets its sorting order, and SetPos moves it to an
 * X and Y with Z fixed at 2.
 */
using UnityEngine;

public class ShadowTile : MonoBehaviour
{

  SpriteRenderer m_Spr;
  void OnEnable()
  {
    m_Spr = this.GetComponent<SpriteRenderer>();
  }


  void SetOrder(int num)
  {
    m_Spr.sortingOrder = num;
  }

  void SetPos(Vector3 temp)
  {
    this.transform.position = new Vector3(temp.x, temp.y, 2f);
  }
}
