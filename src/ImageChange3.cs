/*
 * Does nothing: its Start and Update bodies are empty.
 */
using UnityEngine;

public class ImageChange3 : MonoBehaviour
{




  void Start()
  {


  }


  void Update()
  {

  }
}
