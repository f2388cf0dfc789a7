/*
 * Keeps this object's uniform scale and AppController.myTextureScale equal to the slider value,
 * setting both at start and again whenever the slider changes.
 */
using UnityEngine;
using UnityEngine.UI;

public class SliderZoom : MonoBehaviour
{
    public Slider ourSlider;

    // Start is called before the first frame update
    void Start()
    {
        transform.localScale = new Vector3(ourSlider.value, ourSlider.value, ourSlider.value);

        ourSlider.onValueChanged.AddListener((v) =>
        {
             changeScale();
         });

        changeScale();
    }

    void changeScale()
    {
        transform.localScale = new Vector3(ourSlider.value, ourSlider.value, ourSlider.value);
        AppController.myTextureScale = new Vector3(ourSlider.value, ourSlider.value, ourSlider.value);
    }

}
