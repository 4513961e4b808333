/*
 * Shows one dialogue line, typing its text in unscaled time and setting talkOver once the text is
 * complete.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class TalkItem : MonoBehaviour {

    public Image headImage;
    public Text nameText;
    public Text infoText;

    public bool talkOver;

    public void Talk(Sprite head,string nameinfo,string talkinfo)
    {
        talkOver = false;
        headImage.sprite = head;
        nameText.text = nameinfo;
        infoText.text = string.Empty;
        DarkTonic.MasterAudio.MasterAudio.PlaySound("Beep_TextScroll");
        // Speed-based typing at 50 characters per second that keeps running while timeScale is 0.
        infoText.DOText(talkinfo, 50).SetEase(Ease.Linear).OnComplete(Over).SetSpeedBased().SetUpdate(true);
    }

    public void Over()
    {
        talkOver = true;
    }
}
