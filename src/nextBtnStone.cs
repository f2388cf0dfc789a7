/*
 * Handles a tap on this object's 2D collider that ends the current step for the raised
 * nailanimBack flags, and only when no dialogue is open. Depending on its bool fields, it first
 * hides the zoomed view, opens the share panel or schedules an interstitial ad. For each raised
 * flag it moves a child of fingerToUse into the hand, locks the decorations on the paired
 * ObjToHandle entry, reparents that entry under the paired f object and clears one Animator bool
 * on hand. It then hides fingerToUse, textureCanvas and stonescrol and lowers all five flags, so a
 * later tap skips the per-flag work.
 */
using UnityEngine;

public class nextBtnStone : MonoBehaviour {
    public GameObject fingerZoomedNailPolish;
    public bool shar,nayaHomeKaRola;
    public GameObject share;
    public GameObject stonescrol, hand, btnObj, textureCanvas, fingerClickObj, fingerToUse, selectionBtnObjs;
    public GameObject[] ObjToHandle;
    public GameObject f1, f2, f3, f4, f5;
    /// <summary>
    /// Static flags shared by every instance; this class only ever sets them to true, once for each
    /// flag branch it runs.
    /// </summary>
    public static bool c1, c2, c3, c4, c5;
    public bool isAd;
    // Use this for initialization
    void Start () {
	
	}

    /// <summary>
    /// Shows the interstitial cached for GameLoopEnd if one is ready. Otherwise it asks Chartboost
    /// to cache one for a later call and falls back to the GoogleMobileAdsDemoScript on the scene
    /// object named AdMob, which must exist and be active for GameObject.Find to return it.
    /// </summary>
    void ShowAD()
    {
        if (ChartboostSDK.Chartboost.hasInterstitial(ChartboostSDK.CBLocation.GameLoopEnd))
        {
            ChartboostSDK.Chartboost.showInterstitial(ChartboostSDK.CBLocation.GameLoopEnd);
        }
        else
        {
            Debug.Log("Cb Pangay GameLoopEnd failover");
            ChartboostSDK.Chartboost.cacheInterstitial(ChartboostSDK.CBLocation.GameLoopEnd);
            GameObject.Find("AdMob").GetComponent<GoogleMobileAdsDemoScript>().ShowInterstitial();
        }
    }

	// Update is called once per frame
	void Update () {
        // Unlike nextBtn, each flag below has its own if rather than an else-if, so when several
        // flags are raised together, each of their branches runs in turn.
        if (Utility.isClicked_2D(GetComponent<Collider2D>()) && !AppController._isDialogue)
        {
            if (nayaHomeKaRola)
            {
                fingerZoomedNailPolish.SetActive(false);
                // GetChild(4) needs at least five children under fingerZoomedNailPolish; that
                // child is hidden along with its parent.
                fingerZoomedNailPolish.transform.GetChild(4).gameObject.SetActive(false);
            }
            if (shar)
            {
                share.SetActive(true);
            }
            if (isAd)
            {
                
                // Invoke looks ShowAD up by its name string and runs it 0.5 seconds later, so this
                // string must change if the method is renamed.
                Invoke("ShowAD",0.5f);
            }
            if (nailanimBack.f1)
            {
                c1 = true;
                // The reference is taken before reparenting because once the child moves under
                // hand's first child it is no longer index 1 of fingerToUse. Its localPosition is
                // then relative to the new parent. If a second flag is also raised, that branch
                // takes whichever child has moved up to index 1.
                GameObject handle = fingerToUse.transform.GetChild(1).gameObject;
                fingerToUse.transform.GetChild(1).transform.parent = hand.transform.GetChild(0).transform;
                handle.transform.localPosition = new Vector3(2.62f, 0.58f, 0);
                // With exactly three children, indexes 0 and 1 are left alone and only index 2 is
                // locked; with any other count, every child from index 1 up is locked. Locking
                // disables the collider on each child's first child and hides that first child's
                // own first child. For example, a count of 3 runs the loop once with i = 2, while
                // a count of 4 runs it with i = 1, 2 and 3.
                if (ObjToHandle[0].transform.childCount == 3)
                {
                    for (int i = 2; i < ObjToHandle[0].transform.childCount; i++)
                    {
                        ObjToHandle[0].transform.GetChild(i).transform.GetChild(0).GetComponent<Collider2D>().enabled = false;
                        ObjToHandle[0].transform.GetChild(i).transform.GetChild(0).transform.GetChild(0).gameObject.SetActive(false);

                    }
                }
                else
                {
                    for (int i = 1; i < ObjToHandle[0].transform.childCount; i++)
                    {
                        ObjToHandle[0].transform.GetChild(i).transform.GetChild(0).GetComponent<Collider2D>().enabled = false;
                        ObjToHandle[0].transform.GetChild(i).transform.GetChild(0).transform.GetChild(0).gameObject.SetActive(false);
                    }
                }
                // Reparenting under f1, then resetting local scale to one and local position to
                // zero, makes the entry sit exactly on f1 and take on f1's scale.
                ObjToHandle[0].transform.parent = f1.transform;
                ObjToHandle[0].transform.localScale = Vector3.one;
                ObjToHandle[0].transform.localPosition = Vector3.zero;
                btnObj.SetActive(true);
                // Moves the selection buttons to the world origin and runs the hand animation at
                // normal speed.
                selectionBtnObjs.transform.position = Vector3.zero;
                hand.GetComponent<Animator>().speed = 1;
                // Clears the thumb bool; the other branches clear indexfing, middlefing, ringfing
                // and ladyfing instead.
                hand.GetComponent<Animator>().SetBool("thumb", false);
            }
            // Same steps as the f1 branch, using ObjToHandle[1] and f2; the moved child is also
            // scaled to 0.2 on x and y.
            if (nailanimBack.f2)
            {
                c2 = true;
                GameObject handle = fingerToUse.transform.GetChild(1).gameObject;
                fingerToUse.transform.GetChild(1).transform.parent = hand.transform.GetChild(0).transform;
                handle.transform.localPosition = new Vector3(0.9f, 3.45f, 0f);
                handle.transform.localScale = new Vector3(0.2f, 0.2f, 1f);
                if (ObjToHandle[1].transform.childCount == 3)
                {
                    for (int i = 2; i < ObjToHandle[1].transform.childCount; i++)
                    {
                        ObjToHandle[1].transform.GetChild(i).transform.GetChild(0).GetComponent<Collider2D>().enabled = false;
                        ObjToHandle[1].transform.GetChild(i).transform.GetChild(0).transform.GetChild(0).gameObject.SetActive(false);

                    }
                }
                else
                {
                    for (int i = 1; i < ObjToHandle[1].transform.childCount; i++)
                    {
                        ObjToHandle[1].transform.GetChild(i).transform.GetChild(0).GetComponent<Collider2D>().enabled = false;
                        ObjToHandle[1].transform.GetChild(i).transform.GetChild(0).transform.GetChild(0).gameObject.SetActive(false);
                    }
                }

                ObjToHandle[1].transform.parent = f2.transform;
                ObjToHandle[1].transform.localScale = Vector3.one;
                ObjToHandle[1].transform.localPosition = Vector3.zero;
                btnObj.SetActive(true);
                selectionBtnObjs.transform.position = Vector3.zero;
                hand.GetComponent<Animator>().speed = 1;
				hand.GetComponent<Animator>().SetBool ("indexfing", false);
            }
            if (nailanimBack.f3)
            {
                c3 = true;
                GameObject handle = fingerToUse.transform.GetChild(1).gameObject;
                fingerToUse.transform.GetChild(1).transform.parent = hand.transform.GetChild(0).transform;
                handle.transform.localPosition = new Vector3(-0.197f, 3.804f, 0f);
                if (ObjToHandle[2].transform.childCount == 3)
                {
                    for (int i = 2; i < ObjToHandle[2].transform.childCount; i++)
                    {
                        ObjToHandle[2].transform.GetChild(i).transform.GetChild(0).GetComponent<Collider2D>().enabled = false;
                        ObjToHandle[2].transform.GetChild(i).transform.GetChild(0).transform.GetChild(0).gameObject.SetActive(false);

                    }
                }
                else
                {
                    for (int i = 1; i < ObjToHandle[2].transform.childCount; i++)
                    {
                        ObjToHandle[2].transform.GetChild(i).transform.GetChild(0).GetComponent<Collider2D>().enabled = false;
                        ObjToHandle[2].transform.GetChild(i).transform.GetChild(0).transform.GetChild(0).gameObject.SetActive(false);
                    }
                }

                ObjToHandle[2].transform.parent = f3.transform;
                ObjToHandle[2].transform.localScale = Vector3.one;
                ObjToHandle[2].transform.localPosition = Vector3.zero;
                btnObj.SetActive(true);
                selectionBtnObjs.transform.position = Vector3.zero;
                hand.GetComponent<Animator>().speed = 1;
                hand.GetComponent<Animator>().SetBool("middlefing", false);
			
            }
            // Besides its position, the moved child here gets a world rotation of -5 degrees
            // around z; the f5 branch uses -15.
            if (nailanimBack.f4)
            {
                c4 = true;
                GameObject handle = fingerToUse.transform.GetChild(1).gameObject;
                fingerToUse.transform.GetChild(1).transform.parent = hand.transform.GetChild(0).transform;
                handle.transform.localPosition = new Vector3(-1.389f, 3.514f, 0);
                handle.transform.rotation = Quaternion.Euler(0, 0, -5);
                if (ObjToHandle[3].transform.childCount == 3)
                {
                    for (int i = 2; i < ObjToHandle[3].transform.childCount; i++)
                    {
                        ObjToHandle[3].transform.GetChild(i).transform.GetChild(0).GetComponent<Collider2D>().enabled = false;
                        ObjToHandle[3].transform.GetChild(i).transform.GetChild(0).transform.GetChild(0).gameObject.SetActive(false);

                    }
                }
                else
                {
                    for (int i = 1; i < ObjToHandle[3].transform.childCount; i++)
                    {
                        ObjToHandle[3].transform.GetChild(i).transform.GetChild(0).GetComponent<Collider2D>().enabled = false;
                        ObjToHandle[3].transform.GetChild(i).transform.GetChild(0).transform.GetChild(0).gameObject.SetActive(false);
                    }
                }

                ObjToHandle[3].transform.parent = f4.transform;
                ObjToHandle[3].transform.localScale = Vector3.one;
                ObjToHandle[3].transform.localPosition = Vector3.zero;
                btnObj.SetActive(true);
                selectionBtnObjs.transform.position = Vector3.zero;
                hand.GetComponent<Animator>().speed = 1;
                hand.GetComponent<Animator>().SetBool("ringfing", false);
            }
            if(nailanimBack.f5)
            {
                c5 = true;
                    GameObject handle = fingerToUse.transform.GetChild(1).gameObject;
                    fingerToUse.transform.GetChild(1).transform.parent = hand.transform.GetChild(0).transform;
                    handle.transform.localPosition = new Vector3(-2.72f, 2.44f, 0);
                    handle.transform.rotation = Quaternion.Euler(0, 0, -15);
                    if (ObjToHandle[4].transform.childCount == 3)
                    {
                        for (int i = 2; i < ObjToHandle[4].transform.childCount; i++)
                        {
                            ObjToHandle[4].transform.GetChild(i).transform.GetChild(0).GetComponent<Collider2D>().enabled = false;
                            ObjToHandle[4].transform.GetChild(i).transform.GetChild(0).transform.GetChild(0).gameObject.SetActive(false);

                        }
                    }
                    else
                    {
                        for (int i = 1; i < ObjToHandle[4].transform.childCount; i++)
                        {
                            ObjToHandle[4].transform.GetChild(i).transform.GetChild(0).GetComponent<Collider2D>().enabled = false;
                            ObjToHandle[4].transform.GetChild(i).transform.GetChild(0).transform.GetChild(0).gameObject.SetActive(false);
                        }
                    }

                    ObjToHandle[4].transform.parent = f5.transform;
                    ObjToHandle[4].transform.localScale = Vector3.one;
                    ObjToHandle[4].transform.localPosition = Vector3.zero;
                    btnObj.SetActive(true);
                    selectionBtnObjs.transform.position = Vector3.zero;
                    hand.GetComponent<Animator>().speed = 1;
                    hand.GetComponent<Animator>().SetBool("ladyfing", false);
            }
            // Runs after the per-flag work on every handled tap, even when no flag was raised.
            // Lowering all five flags means the next tap handles no finger until other code raises
            // a flag again.
            fingerToUse.SetActive(false);
            nailanimBack.f1 = false;
            nailanimBack.f2 = false;
            nailanimBack.f3 = false;
            nailanimBack.f4 = false;
            nailanimBack.f5 = false;
            // Clears the outside bool on btnObj's Animator; btnObj was also made active in any
            // flag branch that ran.
            btnObj.GetComponent<Animator>().SetBool("outside", false);
            textureCanvas.SetActive(false);

            stonescrol.SetActive(false);
            
        }
	}
}
