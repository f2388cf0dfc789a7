/*
 * Makes stones or stickers from a scroller button's image and puts one copy under the parent of
 * each nail whose nailanimBack flag (f1 to f5) is set. OnEnable gives the button a sprite from
 * pathForScroller and its own name. ChangeImage and changeSticker then load a sprite from path
 * under that sprite's name into every copy. Stones go into five static lists, one per nail, capped
 * at five and layered in z; stickers are not listed, and earlier ones are cleared by tag. In
 * matching mode each copy gets the button's number and the final animation, and unfinished pieces
 * are removed first.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class stickersonScroller : MonoBehaviour
{
    /// <summary>
    /// Handed to each new piece's newPinchZoom as its finalAnim, and only in matching mode; nothing
    /// else here reads it.
    /// </summary>
    public GameObject FinalAnim;
    /// <summary>
    /// Static, so every stickersonScroller instance shares these stacks, and they outlive scene
    /// loads until OnEnable replaces them. The unsuffixed list holds the stones of nail f5, and
    /// stonesPrefabs1 to stonesPrefabs4 hold those of f1 to f4. List and parent suffixes are
    /// therefore offset by one: stonesPrefabs1 goes with finalParent, stonesPrefabs2 with
    /// finalParent1.
    /// </summary>
    public static List<GameObject> stonesPrefabs = new List<GameObject>();
    public static List<GameObject> stonesPrefabs1 = new List<GameObject>();
    public static List<GameObject> stonesPrefabs2 = new List<GameObject>();
    public static List<GameObject> stonesPrefabs3 = new List<GameObject>();
    public static List<GameObject> stonesPrefabs4 = new List<GameObject>();
    /// <summary>
    /// Template for stones and stickers alike. Its child 0 needs a child 0 with a SpriteRenderer
    /// and a child 1 with an Image. Child 0 also needs a newPinchZoom for matching mode and a
    /// Collider2D for the non-matching sticker cleanup. The cleanup passes find copies only by the
    /// "stones" or "stickers" tag, so the template must carry the right one.
    /// </summary>
    public GameObject stoneprefab;
    /// <summary>
    /// Resources folder prefix for the copy's sprite; it is joined directly to the sprite name, so
    /// any separator must already be part of it.
    /// </summary>
    public string path;
    /// <summary>
    /// Prefix for the button's own thumbnail, loaded in OnEnable.
    /// </summary>
    public string pathForScroller;
    /// <summary>
    /// In non-matching mode changeSticker raises this and ControlPrefabs lowers it, so it returns
    /// to its old value after each call. In matching mode nothing lowers it, so it ends one higher
    /// per sticker tap.
    /// </summary>
    public static int countCloans = 0;
    /// <summary>
    /// finalParent to finalParent4 receive the copies for nails f1 to f5, in that order.
    /// </summary>
    public GameObject finalParent;
    public GameObject finalParent1;
    public GameObject finalParent2;
    public GameObject finalParent3;
    public GameObject finalParent4;
    /// <summary>
    /// Scratch value for parsing the button's name; int.TryParse writes 0 here when the name is not
    /// a whole number, so such a button's pieces get itemNum 0.
    /// </summary>
    int num;
    /// <summary>
    /// When set, OnEnable starts all five stone stacks empty.
    /// </summary>
    public bool notMatchingScene = false;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }


    /// <summary>
    /// Adds one stone per selected nail. When the guard or the dialogue check fails, nothing at all
    /// happens: no sound, no removal and no new stone.
    /// </summary>
    public void ChangeImage()
    {
        // Same as !isMatching || !newPinchZoom.isStoneMatched; outside matching mode the matched
        // flag is not consulted.
        if (!AppController.isMatching || (AppController.isMatching && !newPinchZoom.isStoneMatched))
        {


            // DialogCancel1 sets this while its object is enabled, so taps made while that dialog
            // is open add nothing.
            if (!AppController._isDialogue)
            {
                if (AppController.isMusic)
                {
                    // Plays this button's own AudioSource, and only when the shared music setting
                    // is on.
                    GetComponent<AudioSource>().Play();
                }
                if (AppController.isMatching)
                {
                    // Runs before any copy is made, so the new stones are not removed with the
                    // unfinished ones. The removed stones also leave the lists before the depth
                    // pass below reads them.
                    ControlstonePrefabs();
                }
                // The five nail blocks run independently: with f1 and f3 both set, one tap makes
                // two stones, one in each of their stacks.
                if (nailanimBack.f1)
                {

                    // Made at the world origin and then reparented. Assigning transform.parent
                    // keeps the world position, which is why localPosition is reset afterwards to
                    // put the stone at the nail parent's origin.
                    GameObject obj = Instantiate(stoneprefab, Vector3.zero, stoneprefab.transform.rotation);
                    // Both renderers show the same sprite, loaded from path plus the name of the
                    // button's current sprite. Resources.Load returns null when no asset matches,
                    // which leaves them blank.
                    obj.transform.GetChild(0).transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>(path + GetComponent<Image>().sprite.name);
                    obj.transform.GetChild(0).transform.GetChild(1).GetComponent<Image>().sprite = Resources.Load<Sprite>(path + GetComponent<Image>().sprite.name);
                    obj.transform.parent = finalParent.transform;
                    obj.transform.localPosition = Vector3.zero;
                    
                    if (AppController.isMatching)
                    {
                        // The button's name doubles as the item number: a button named "4" gives
                        // itemNum 4.
                        int.TryParse(gameObject.name, out num);
                        obj.transform.GetChild(0).GetComponent<newPinchZoom>().itemNum = num;
                        obj.transform.GetChild(0).GetComponent<newPinchZoom>().finalAnim = FinalAnim;
                    }
                    

                    // Appended last, so the end of the list is the newest stone.
                    stonesPrefabs1.Add(obj);

                    // Every stone except the newest gets a z value starting at -2.2 and falling by
                    // 0.1 in list order; the newest is then set to -2.5. With three stones, the
                    // two older ones get -2.2 and -2.3 and the newest gets -2.5.
                    float depth = -2.1f;
                    // Up to five stones are kept; when a sixth is added, the oldest is removed
                    // first.
                    if (stonesPrefabs1.Count <= 5)
                    {
                        for (int i = 0; i < stonesPrefabs1.Count - 1; i++)
                        {

                            depth -= 0.1f;
                            stonesPrefabs1[i].transform.position = new Vector3(stonesPrefabs1[i].transform.position.x, stonesPrefabs1[i].transform.position.y, depth);
                        }
                    }
                    else
                    {

                        // Destroy takes effect only at the end of the frame, but RemoveAt drops
                        // the reference now. The loop below therefore sees five stones, and
                        // indexes 0 to 3 get -2.2, -2.3, -2.4 and -2.5.
                        Destroy(stonesPrefabs1[0]);
                        stonesPrefabs1.RemoveAt(0);
                        depth = -2.1f;
                        for (int i = 0; i < stonesPrefabs1.Count - 1; i++)
                        {
                            depth -= 0.1f;

                            stonesPrefabs1[i].transform.position = new Vector3(stonesPrefabs1[i].transform.position.x, stonesPrefabs1[i].transform.position.y, depth);

                        }

                    }
                    // Runs after either branch, so the newest stone ends at -2.5 whatever the
                    // count.
                    stonesPrefabs1[stonesPrefabs1.Count - 1].transform.position = new Vector3(stonesPrefabs1[stonesPrefabs1.Count - 1].transform.position.x, stonesPrefabs1[stonesPrefabs1.Count - 1].transform.position.y, -2.5f);

                }

                // Same steps as the f1 block, for finalParent1 and stonesPrefabs2.
                if (nailanimBack.f2)
                {

                    GameObject obj = Instantiate(stoneprefab, Vector3.zero, stoneprefab.transform.rotation);
                    obj.transform.GetChild(0).transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>(path + GetComponent<Image>().sprite.name);
                    obj.transform.GetChild(0).transform.GetChild(1).GetComponent<Image>().sprite = Resources.Load<Sprite>(path + GetComponent<Image>().sprite.name);
                    obj.transform.parent = finalParent1.transform;
                    obj.transform.localPosition = Vector3.zero;
                    if (AppController.isMatching)
                    {
                        int.TryParse(gameObject.name, out num);
                        obj.transform.GetChild(0).GetComponent<newPinchZoom>().itemNum = num;
                        obj.transform.GetChild(0).GetComponent<newPinchZoom>().finalAnim = FinalAnim;
                    }
                    stonesPrefabs2.Add(obj);

                    float depth = -2.1f;
                    if (stonesPrefabs2.Count <= 5)
                    {

                        for (int i = 0; i < stonesPrefabs2.Count - 1; i++)
                        {

                            depth -= 0.1f;
                            stonesPrefabs2[i].transform.position = new Vector3(stonesPrefabs2[i].transform.position.x, stonesPrefabs2[i].transform.position.y, depth);


                        }
                    }
                    else
                    {

                        Destroy(stonesPrefabs2[0]);
                        stonesPrefabs2.RemoveAt(0);
                        depth = -2.1f;
                        for (int i = 0; i < stonesPrefabs2.Count - 1; i++)
                        {
                            depth -= 0.1f;

                            stonesPrefabs2[i].transform.position = new Vector3(stonesPrefabs2[i].transform.position.x, stonesPrefabs2[i].transform.position.y, depth);


                        }

                    }
                    stonesPrefabs2[stonesPrefabs2.Count - 1].transform.position = new Vector3(stonesPrefabs2[stonesPrefabs2.Count - 1].transform.position.x, stonesPrefabs2[stonesPrefabs2.Count - 1].transform.position.y, -2.5f);

                }
                // Nail f3 uses finalParent2 and stonesPrefabs3.
                if (nailanimBack.f3)
                {

                    GameObject obj = Instantiate(stoneprefab, Vector3.zero, stoneprefab.transform.rotation);
                    obj.transform.GetChild(0).transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>(path + GetComponent<Image>().sprite.name);
                    obj.transform.GetChild(0).transform.GetChild(1).GetComponent<Image>().sprite = Resources.Load<Sprite>(path + GetComponent<Image>().sprite.name);
                    obj.transform.parent = finalParent2.transform;
                    obj.transform.localPosition = Vector3.zero;
                    if (AppController.isMatching)
                    {
                        int.TryParse(gameObject.name, out num);
                        obj.transform.GetChild(0).GetComponent<newPinchZoom>().itemNum = num;
                        obj.transform.GetChild(0).GetComponent<newPinchZoom>().finalAnim = FinalAnim;
                    }

                    stonesPrefabs3.Add(obj);

                    float depth = -2.1f;
                    if (stonesPrefabs3.Count <= 5)
                    {

                        for (int i = 0; i < stonesPrefabs3.Count - 1; i++)
                        {

                            depth -= 0.1f;
                            stonesPrefabs3[i].transform.position = new Vector3(stonesPrefabs3[i].transform.position.x, stonesPrefabs3[i].transform.position.y, depth);


                        }
                    }
                    else
                    {

                        Destroy(stonesPrefabs3[0]);
                        stonesPrefabs3.RemoveAt(0);
                        depth = -2.1f;
                        for (int i = 0; i < stonesPrefabs3.Count - 1; i++)
                        {
                            depth -= 0.1f;

                            stonesPrefabs3[i].transform.position = new Vector3(stonesPrefabs3[i].transform.position.x, stonesPrefabs3[i].transform.position.y, depth);


                        }

                    }
                    stonesPrefabs3[stonesPrefabs3.Count - 1].transform.position = new Vector3(stonesPrefabs3[stonesPrefabs3.Count - 1].transform.position.x, stonesPrefabs3[stonesPrefabs3.Count - 1].transform.position.y, -2.5f);

                }

                // Nail f4 uses finalParent3 and stonesPrefabs4.
                if (nailanimBack.f4)
                {

                    GameObject obj = Instantiate(stoneprefab, Vector3.zero, stoneprefab.transform.rotation);
                    obj.transform.GetChild(0).transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>(path + GetComponent<Image>().sprite.name);
                    obj.transform.GetChild(0).transform.GetChild(1).GetComponent<Image>().sprite = Resources.Load<Sprite>(path + GetComponent<Image>().sprite.name);
                    obj.transform.parent = finalParent3.transform;
                    obj.transform.localPosition = Vector3.zero;
                    if (AppController.isMatching)
                    {
                        int.TryParse(gameObject.name, out num);
                        obj.transform.GetChild(0).GetComponent<newPinchZoom>().itemNum = num;
                        obj.transform.GetChild(0).GetComponent<newPinchZoom>().finalAnim = FinalAnim;
                    }

                    stonesPrefabs4.Add(obj);
                    float depth = -2.1f;
                    if (stonesPrefabs4.Count <= 5)
                    {

                        for (int i = 0; i < stonesPrefabs4.Count - 1; i++)
                        {

                            depth -= 0.1f;
                            stonesPrefabs4[i].transform.position = new Vector3(stonesPrefabs4[i].transform.position.x, stonesPrefabs4[i].transform.position.y, depth);


                        }
                    }
                    else
                    {

                        Destroy(stonesPrefabs4[0]);
                        stonesPrefabs4.RemoveAt(0);
                        depth = -2.1f;
                        for (int i = 0; i < stonesPrefabs4.Count - 1; i++)
                        {
                            depth -= 0.1f;

                            stonesPrefabs4[i].transform.position = new Vector3(stonesPrefabs4[i].transform.position.x, stonesPrefabs4[i].transform.position.y, depth);


                        }

                    }
                    stonesPrefabs4[stonesPrefabs4.Count - 1].transform.position = new Vector3(stonesPrefabs4[stonesPrefabs4.Count - 1].transform.position.x, stonesPrefabs4[stonesPrefabs4.Count - 1].transform.position.y, -2.5f);

                }
                // Nail f5 uses finalParent4 and the unsuffixed stonesPrefabs list.
                if (nailanimBack.f5)
                {

                    GameObject obj = Instantiate(stoneprefab, Vector3.zero, stoneprefab.transform.rotation);
                    obj.transform.GetChild(0).transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>(path + GetComponent<Image>().sprite.name);
                    obj.transform.GetChild(0).transform.GetChild(1).GetComponent<Image>().sprite = Resources.Load<Sprite>(path + GetComponent<Image>().sprite.name);
                    obj.transform.parent = finalParent4.transform;
                    obj.transform.localPosition = Vector3.zero;
                    if (AppController.isMatching)
                    {
                        int.TryParse(gameObject.name, out num);
                        obj.transform.GetChild(0).GetComponent<newPinchZoom>().itemNum = num;
                        obj.transform.GetChild(0).GetComponent<newPinchZoom>().finalAnim = FinalAnim;
                    }
                    // Stones made before OnEnable last replaced the lists are no longer in them,
                    // so the cap of five and the depth pass count only stones made since then.
                    stonesPrefabs.Add(obj);

                    float depth = -2.1f;
                    if (stonesPrefabs.Count <= 5)
                    {
                        for (int i = 0; i < stonesPrefabs.Count - 1; i++)
                        {

                            depth -= 0.1f;
                            stonesPrefabs[i].transform.position = new Vector3(stonesPrefabs[i].transform.position.x, stonesPrefabs[i].transform.position.y, depth);
                        }
                    }
                    else
                    {

                        Destroy(stonesPrefabs[0]);
                        stonesPrefabs.RemoveAt(0);
                        depth = -2.1f;
                        for (int i = 0; i < stonesPrefabs.Count - 1; i++)
                        {
                            depth -= 0.1f;

                            stonesPrefabs[i].transform.position = new Vector3(stonesPrefabs[i].transform.position.x, stonesPrefabs[i].transform.position.y, depth);

                        }

                    }
                    stonesPrefabs[stonesPrefabs.Count - 1].transform.position = new Vector3(stonesPrefabs[stonesPrefabs.Count - 1].transform.position.x, stonesPrefabs[stonesPrefabs.Count - 1].transform.position.y, -2.5f);

                }
            }
        }
    }

    /// <summary>
    /// Places one sticker per selected nail in the same way as ChangeImage. It keeps no list and
    /// sets no depth, and it clears earlier stickers through ControlPrefabs instead of capping
    /// them.
    /// </summary>
    public void changeSticker()
    {
        // Gated by isStickerMatched rather than the stone flag.
        if (!AppController.isMatching || (AppController.isMatching && !newPinchZoom.isStickerMatched))
        {
            if (!AppController._isDialogue)
            {
                if (AppController.isMusic)
                {
                    GetComponent<AudioSource>().Play();
                }
                // The count is raised before ControlPrefabs runs, so on the non-matching path it
                // is at least 1 there and the stickers still being placed get removed.
                countCloans++;
                // Runs before any copy of this tap exists, so only earlier stickers can be
                // removed.
                ControlPrefabs();
                // Each copy sits at its nail parent's origin and is not tracked here; later taps
                // find it again only through its "stickers" tag.
                if (nailanimBack.f1)
                {


                    GameObject obj = Instantiate(stoneprefab, Vector3.zero, stoneprefab.transform.rotation);
                    obj.transform.GetChild(0).transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>(path + GetComponent<Image>().sprite.name);
                    obj.transform.GetChild(0).transform.GetChild(1).GetComponent<Image>().sprite = Resources.Load<Sprite>(path + GetComponent<Image>().sprite.name);
                    obj.transform.parent = finalParent.transform;
                    obj.transform.localPosition = Vector3.zero;
                    // Every copy made by one tap gets the same itemNum and the same finalAnim.
                    if (AppController.isMatching)
                    {
                        int.TryParse(gameObject.name, out num);
                        obj.transform.GetChild(0).GetComponent<newPinchZoom>().itemNum = num;
                        obj.transform.GetChild(0).GetComponent<newPinchZoom>().finalAnim = FinalAnim;
                    }
                }

                if (nailanimBack.f2)
                {
                    GameObject obj = Instantiate(stoneprefab, Vector3.zero, stoneprefab.transform.rotation);
                    obj.transform.GetChild(0).transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>(path + GetComponent<Image>().sprite.name);
                    obj.transform.GetChild(0).transform.GetChild(1).GetComponent<Image>().sprite = Resources.Load<Sprite>(path + GetComponent<Image>().sprite.name);
                    obj.transform.parent = finalParent1.transform;
                    obj.transform.localPosition = Vector3.zero;
                    if (AppController.isMatching)
                    {
                        int.TryParse(gameObject.name, out num);
                        obj.transform.GetChild(0).GetComponent<newPinchZoom>().itemNum = num;
                        obj.transform.GetChild(0).GetComponent<newPinchZoom>().finalAnim = FinalAnim;
                    }
                }
                if (nailanimBack.f3)
                {


                    GameObject obj = Instantiate(stoneprefab, Vector3.zero, stoneprefab.transform.rotation);
                    obj.transform.GetChild(0).transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>(path + GetComponent<Image>().sprite.name);
                    obj.transform.GetChild(0).transform.GetChild(1).GetComponent<Image>().sprite = Resources.Load<Sprite>(path + GetComponent<Image>().sprite.name);
                    obj.transform.parent = finalParent2.transform;
                    obj.transform.localPosition = Vector3.zero;
                    if (AppController.isMatching)
                    {
                        int.TryParse(gameObject.name, out num);
                        obj.transform.GetChild(0).GetComponent<newPinchZoom>().itemNum = num;
                        obj.transform.GetChild(0).GetComponent<newPinchZoom>().finalAnim = FinalAnim;
                    }
                }

                if (nailanimBack.f4)
                {


                    GameObject obj = Instantiate(stoneprefab, Vector3.zero, stoneprefab.transform.rotation);
                    obj.transform.GetChild(0).transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>(path + GetComponent<Image>().sprite.name);
                    obj.transform.GetChild(0).transform.GetChild(1).GetComponent<Image>().sprite = Resources.Load<Sprite>(path + GetComponent<Image>().sprite.name);
                    obj.transform.parent = finalParent3.transform;
                    obj.transform.localPosition = Vector3.zero;
                    if (AppController.isMatching)
                    {
                        int.TryParse(gameObject.name, out num);
                        obj.transform.GetChild(0).GetComponent<newPinchZoom>().itemNum = num;
                        obj.transform.GetChild(0).GetComponent<newPinchZoom>().finalAnim = FinalAnim;
                    }
                }

                if (nailanimBack.f5)
                {


                    GameObject obj = Instantiate(stoneprefab, Vector3.zero, stoneprefab.transform.rotation);
                    obj.transform.GetChild(0).transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>(path + GetComponent<Image>().sprite.name);
                    obj.transform.GetChild(0).transform.GetChild(1).GetComponent<Image>().sprite = Resources.Load<Sprite>(path + GetComponent<Image>().sprite.name);
                    obj.transform.parent = finalParent4.transform;
                    obj.transform.localPosition = Vector3.zero;
                    if (AppController.isMatching)
                    {
                        int.TryParse(gameObject.name, out num);
                        obj.transform.GetChild(0).GetComponent<newPinchZoom>().itemNum = num;
                        obj.transform.GetChild(0).GetComponent<newPinchZoom>().finalAnim = FinalAnim;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Clears stickers before a new one is placed. Matching mode keeps the pieces marked isdone;
    /// the other mode keeps the locked ones.
    /// </summary>
    public void ControlPrefabs()
    {
       

        // In matching mode countCloans is left unchanged, so only the isdone flag decides which
        // stickers stay.
        if (AppController.isMatching)
        {
            // FindGameObjectsWithTag returns only active objects, so an inactive sticker is
            // neither found nor removed.
            GameObject[] ob = GameObject.FindGameObjectsWithTag("stickers");

            foreach (GameObject obj in ob)
            {
                // Requires a newPinchZoom on child 0 of every sticker tagged "stickers".
                if (!obj.transform.GetChild(0).GetComponent<newPinchZoom>().isdone)
                    Destroy(obj);
            }
        }
        else
        {
            // When called from changeSticker, the count has just been raised, so starting from 0
            // it is 1 here. This branch then runs, and the decrement below brings it back to 0.
            if (countCloans >= 1)
            {

                // Every sticker still being placed goes, one per selected nail; stickers locked by
                // a next button have their collider off and stay. The count drops by one.
                foreach (GameObject obj in GameObject.FindGameObjectsWithTag("stickers"))
                {
                    if (obj.transform.GetChild(0).GetComponent<Collider2D>().enabled)
                        Destroy(obj);
                }
                countCloans--;
            }

        }
    }

    /// <summary>
    /// Removes every tagged stone whose piece is not marked isdone, from the scene and from the
    /// nails' stacks; finished stones stay.
    /// </summary>
    public void ControlstonePrefabs()
    {
        // Reads child 0's newPinchZoom on each match, so every object tagged "stones" must carry
        // one there.
        GameObject[] ob = GameObject.FindGameObjectsWithTag("stones");

        foreach (GameObject obj in ob)
        {
            if (!obj.transform.GetChild(0).GetComponent<newPinchZoom>().isdone)
            {
                // A stone is in at most one stack, and List.Remove only returns false for the
                // stacks that do not hold it, so trying all five changes nothing else.
                stonesPrefabs.Remove(obj);
                stonesPrefabs1.Remove(obj);
                stonesPrefabs2.Remove(obj);
                stonesPrefabs3.Remove(obj);
                stonesPrefabs4.Remove(obj);
                // The stone leaves the lists before this call, so ChangeImage's depth pass, run
                // later in the same call, never moves a stone still waiting for its deferred
                // destruction.
                Destroy(obj);
            }
        }
    }
    /// <summary>
    /// Runs on every enable, not only once, so in a non-matching scene each enable of any such
    /// button empties the shared stacks.
    /// </summary>
    void OnEnable()
    {
      
        if (notMatchingScene)
        {
            stonesPrefabs = new List<GameObject>();
            stonesPrefabs1 = new List<GameObject>();
            stonesPrefabs2 = new List<GameObject>();
            stonesPrefabs3 = new List<GameObject>();
            stonesPrefabs4 = new List<GameObject>();
        }
        // A button named "3" loads pathForScroller + "(3)". The name of the sprite set here is
        // what ChangeImage and changeSticker later append to path.
        GetComponent<Image>().sprite = Resources.Load<Sprite>(pathForScroller + "(" + gameObject.name + ")");
    }


}
