/*
 * On start, sets this object's Image to the android sprite; the iOS sprite is not applied here.
 */
using UnityEngine;
using UnityEngine.UI;


public class TrocarImagemAndroidIOS : MonoBehaviour
{

    public Sprite android;
    public Sprite iOS;

    private Image sp;

    private void Start()
    {
        sp = GetComponent<Image>();

        sp.sprite = android;
    }
}
