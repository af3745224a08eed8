/*
 * Three close handlers, each hiding one assigned canvas by deactivating its GameObject, which also
 * hides everything under it.
 */
using UnityEngine;

public class canvaskapat : MonoBehaviour
{
     public Canvas canvas1;
     public Canvas canvas2;
     public Canvas canvas3;

     public void KapatCanvas1()
    {
        canvas1.gameObject.SetActive(false);
    }

    public void KapatCanvas2()
    {
        canvas2.gameObject.SetActive(false);
    }

    public void KapatCanvas3()
    {
        canvas3.gameObject.SetActive(false);
    }
}
