/*
 * Serializable data record holding only the 编号 string field.
 */
using UnityEngine;
using System;
using UnityEngine.Events;
using UnityEngine.UI;
using LitJson;
[Serializable]
public class TalkData
{
    public string 编号;
}
