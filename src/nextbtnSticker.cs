/*
 * On a tap on this object's 2D collider while no dialogue is open, locks the single decoration on
 * the ObjToHandle entry paired with each raised nailanimBack flag. It then shows stonescrol and
 * hides stickerscrol. Unlike nextBtnStone, it neither lowers the flags nor reparents anything, so
 * the flags stay raised for the next step.
 */
using UnityEngine;

public class nextbtnSticker : MonoBehaviour {
    public GameObject[] ObjToHandle;
    public GameObject stonescrol, stickerscrol;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (Utility.isClicked_2D(GetComponent<Collider2D>()) && !AppController._isDialogue)
        {
            // Each flag has its own if, so with f1 and f3 both raised, both ObjToHandle[0] and
            // ObjToHandle[2] are checked.
            if (nailanimBack.f1)
            {
                // Only an entry with exactly two children is touched, and the loop then runs once,
                // with i = 1. That child's first child loses its collider, and its own first child
                // is hidden. With one or three children, nothing is locked.
                if (ObjToHandle[0].transform.childCount == 2)
                {
                    for (int i = 1; i < ObjToHandle[0].transform.childCount; i++)
                    {
                        ObjToHandle[0].transform.GetChild(i).transform.GetChild(0).GetComponent<Collider2D>().enabled = false;
                        ObjToHandle[0].transform.GetChild(i).transform.GetChild(0).transform.GetChild(0).gameObject.SetActive(false);

                    }
                }
            }
            if (nailanimBack.f2)
            {
                if (ObjToHandle[1].transform.childCount == 2)
                {
                    for (int i = 1; i < ObjToHandle[1].transform.childCount; i++)
                    {
                        ObjToHandle[1].transform.GetChild(i).transform.GetChild(0).GetComponent<Collider2D>().enabled = false;
                        ObjToHandle[1].transform.GetChild(i).transform.GetChild(0).transform.GetChild(0).gameObject.SetActive(false);

                    }
                }
            }
            if (nailanimBack.f3)
            {
                if (ObjToHandle[2].transform.childCount == 2)
                {
                    for (int i = 1; i < ObjToHandle[2].transform.childCount; i++)
                    {
                        ObjToHandle[2].transform.GetChild(i).transform.GetChild(0).GetComponent<Collider2D>().enabled = false;
                        ObjToHandle[2].transform.GetChild(i).transform.GetChild(0).transform.GetChild(0).gameObject.SetActive(false);

                    }
                }
            }
            if (nailanimBack.f4)
            {
                if (ObjToHandle[3].transform.childCount == 2)
                {
                    for (int i = 1; i < ObjToHandle[3].transform.childCount; i++)
                    {
                        ObjToHandle[3].transform.GetChild(i).transform.GetChild(0).GetComponent<Collider2D>().enabled = false;
                        ObjToHandle[3].transform.GetChild(i).transform.GetChild(0).transform.GetChild(0).gameObject.SetActive(false);

                    }
                }
            }

            if (nailanimBack.f5)
            {
                if (ObjToHandle[4].transform.childCount == 2)
                {
                    for (int i = 1; i < ObjToHandle[4].transform.childCount; i++)
                    {
                        ObjToHandle[4].transform.GetChild(i).transform.GetChild(0).GetComponent<Collider2D>().enabled = false;
                        ObjToHandle[4].transform.GetChild(i).transform.GetChild(0).transform.GetChild(0).gameObject.SetActive(false);

                    }
                }
            }
                // These two lines run on every handled tap, whichever flags are raised, and also
                // when none is.
                this.stonescrol.SetActive(true);
                this.stickerscrol.SetActive(false);            
            }
    }
}
