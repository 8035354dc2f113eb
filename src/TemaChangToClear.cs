/*
 * Two seconds after start, sends TemaOn with 2 or 3 to Temas, chosen by this object's name,
 * Tema2Open or Tema3Open. Any other name sends 0, a value that TemaCheck.TemaOn ignores.
 */
using UnityEngine;
using System.Collections;

public class TemaChangToClear : MonoBehaviour {
    public GameObject Temas;
    private int num = 0;
	
    void Start()
    {
        if(this.gameObject.name == "Tema2Open")
        {
            num = 2;
        }
        else if(this.gameObject.name == "Tema3Open")
        {
            num = 3;
        }
        StartCoroutine(WaitForSecond(num));
    }

    IEnumerator WaitForSecond(int num)
    {
        yield return new WaitForSeconds(2f);
        Temas.SendMessage("TemaOn",num);
    }


}
