/*
 * Plays a scripted dialogue of talkTimes lines with game time frozen, showing each line in the
 * left or right TalkItem. Update waits until the shown item has finished typing and the mouse is
 * clicked, then hides it and calls LoadDate for the next line. Once the index passes talkTimes,
 * LoadDate restores time scale, notifies nextEventTrigger and destroys this object.
 */
using UnityEngine;
using DG.Tweening;
using GameDataEditor;

public class TalkCtrl : MonoBehaviour {

    public TalkItem left, right;

    public int level;
    public int trigger;
    public int talkTimes;

    public GTAEventTrigger nextEventTrigger;

    TalkItem nowTalk;

    /// <summary>
    /// Entry keys start at 1, so with level 2 and trigger 3 the first key is "Level2_Event3_1" and
    /// the last ends in "_" plus talkTimes.
    /// </summary>
    int nowIndex = 1;

	// Use this for initialization
	void Start () {
        left.transform.localScale = Vector3.zero;
        right.transform.localScale = Vector3.zero;
        Time.timeScale = 0;
        LoadDate();
	}

    void LoadDate()
    {
        if (nowIndex > talkTimes)
        {
            Time.timeScale = 1;
            nextEventTrigger.LevelComplete();
            nextEventTrigger.ActiveNextTriggers();
            nextEventTrigger.MissionFreash();
            Destroy(gameObject);
            return;
        }
        GameDataEditor.GDETalkInfoDataData date;

        Main.Sington().GetGameDate().TryGetCustom("Level" + level + "_Event" + trigger + "_" + nowIndex, out date);
        if (date.isLeft)
        {
            nowTalk = left;
        }
        else
        {
            nowTalk = right;
        }
        // The value "me" uses the current character's head image instead of a sprite named by the
        // entry.
        if (date.head == "me")
        {
            nowTalk.Talk(Resources.Load<Sprite>("Head/" + Main.Sington().GetUserData().nowChar.headimage), date.nameinfo, date.talkinfo);
        }
        else
        {
            nowTalk.Talk(Resources.Load<Sprite>("Head/" + date.head), date.nameinfo, date.talkinfo);
        }
        nowIndex++;
        nowTalk.transform.localScale = Vector3.one;
    }

	// Update is called once per frame
	void Update () {
	    if (nowTalk.talkOver && Input.GetMouseButtonDown(0))
        {
            nowTalk.transform.localScale = Vector3.zero;
            LoadDate();
        }
	}
}
