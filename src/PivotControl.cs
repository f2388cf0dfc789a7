/*
 * Recolors a set of UI images when this object's 2D collider overlaps the collider on pivot.
 * Update tests the overlap every frame. In matching mode it recolors only while the shared flag
 * myDefaultColor is true, and OnEnable clears that flag whenever matching mode is on, so other
 * code must set it again before recoloring resumes. ChangeTextureColor paints each child Image of
 * parentPanel with value. For each raised nailanimBack flag it also paints the paired nail texture
 * and stores colorNum in AppController.myTextureColorNum.
 */
using UnityEngine;
using UnityEngine.UI;

public class PivotControl : MonoBehaviour
{
    public GameObject parentPanel, nailTexture, nailTexture1, nailTexture2, nailTexture3, nailTexture4;
    public Color value;
    public int colorNum;
    public GameObject pivot;
    /// <summary>
    /// Static, so every PivotControl instance shares one value, and clearing it in any one OnEnable
    /// stops recoloring for all of them.
    /// </summary>
    public static  bool myDefaultColor;
    // Use this for initialization
    void Start()
    {

    }
    void OnEnable()
    {
        if(AppController.isMatching)
        {
            myDefaultColor = false;
        }
    }
    // Update is called once per frame
    void Update()
    {
      
        if (GetComponent<Collider2D>().bounds.Intersects(pivot.GetComponent<Collider2D>().bounds))
        {
            if (AppController.isMatching)
            {
                if (myDefaultColor)
                {
                    ChangeTextureColor();
                }
            }
            else
            {
                ChangeTextureColor();
            }

           
        }
    }

    void ChangeTextureColor()
    {
        for (int i = 0; i < parentPanel.transform.childCount; i++)
        {
            parentPanel.transform.GetChild(i).gameObject.GetComponent<Image>().color = value;
            if (nailanimBack.f1)
            {
                nailTexture.GetComponent<Image>().color = value;
                AppController.myTextureColorNum = colorNum;

            }
            if (nailanimBack.f2)
            {
                nailTexture1.GetComponent<Image>().color = value;
                AppController.myTextureColorNum = colorNum;
            }
            if (nailanimBack.f3)
            {
                nailTexture2.GetComponent<Image>().color = value;
                AppController.myTextureColorNum = colorNum;
            }
            if (nailanimBack.f4)
            {
                nailTexture3.GetComponent<Image>().color = value;
                AppController.myTextureColorNum = colorNum;
            }
            if (nailanimBack.f5)
            {
                nailTexture4.GetComponent<Image>().color = value;
                AppController.myTextureColorNum = colorNum;
            }


        }
    }


}
