/*
 * Base for story triggers. StartTalk can ring a phone and wait 1.5 seconds, then LoadTalk either
 * opens a talk dialog or moves the story on directly. Moving on means enabling the next triggers
 * and destroying this one, or announcing LevelComplete when FinishGame is set. After that it may
 * post new mission text.
 */
#region

using DarkTonic.MasterAudio;
using UnityEngine;

#endregion

public class GTAEventTrigger : MonoBehaviour
{
    public bool talk;

    public bool playPhone;

    public int level;

    public int trigger;

    public GameObject[] triggerList;

    public bool FinishGame;

    public float delayTime = 0.5f;

    public bool missionFreash;
    public int missionId = 1;

    public int talkTimes;

    private void Start()
    {
    }


    public void StartTalk()
    {
        if (playPhone)
        {
            MasterAudio.PlaySound("CellPhone_Ring");
            Invoke("LoadTalk", 1.5f);
        }
        else
        {
            LoadTalk();
        }
    }


    private void LoadTalk()
    {
        if (talk)
        {
            var talkCanvas = (GameObject) Instantiate(Resources.Load("TalkCanvas"));
            talkCanvas.GetComponent<TalkCtrl>().nextEventTrigger = this;
            talkCanvas.GetComponent<TalkCtrl>().level = level;
            talkCanvas.GetComponent<TalkCtrl>().trigger = trigger;
            talkCanvas.GetComponent<TalkCtrl>().talkTimes = talkTimes;
        }
        else
        {
            // Without a dialog the trigger advances here at once. Destroy in ActiveNextTriggers
            // takes effect at the end of the frame, so the mission refresh below still runs.
            if (!FinishGame)
                ActiveNextTriggers();
            else
                LevelComplete();

            if (missionFreash)
            {
                MissionFreash();
            }
        }
    }

    public void LevelComplete()
    {
        if (FinishGame)
            NotificationCenter.DefaultCenter.PostNotification(this, "LevelComplete");
    }

    public void MissionFreash()
    {
        if (missionFreash)
        {
            MasterAudio.PlaySound("Pickup");

            GameDataEditor.GDETalkInfoDataData teamp_talkdata;
            // The lookup key joins level and missionId, so level 2 with missionId 1 gives
            // Level2_Mission_1. The found talkinfo is posted as FreashMissionText.
            GameDataEditor.DictionaryExtensions.TryGetCustom(Main.Sington().GetGameDate(),
                "Level" + level + "_Mission_" + missionId, out teamp_talkdata);
            Debug.Log("Level" + level + "_Mission_" + missionId);
            Debug.Log(teamp_talkdata.talkinfo);
            NotificationCenter.DefaultCenter.PostNotification(this, "FreashMissionText", teamp_talkdata.talkinfo);
        }
    }

    public void ActiveNextTriggers()
    {
        // Every listed object is enabled before this trigger's own object is destroyed, handing
        // control to the next stage.
        for (var i = 0; i < triggerList.Length; i++) triggerList[i].SetActive(true);
        Destroy(gameObject);
    }
}
