/*
 * Rebuilds a horizontal row of shop item buttons from a list of item data. It clones a hidden
 * template, places each clone and hands it its data. Old clones are destroyed first.
 */
using UnityEngine;
using System.Collections.Generic;
using GameDataEditor;

public class ItemListCtrl : MonoBehaviour
{
	public RectTransform plane;
	public GameObject copyobj;

	public List<GameObject> list=new List<GameObject>();

	// Use this for initialization
	void Start ()
	{
		copyobj.SetActive(false);
	}

	public void CreatList(List<GDEItemData> datas)
	{

		for(int i=0;i<list.Count;i++)
		{
			Destroy(list[i]);
		}
		list=new List<GameObject>();


		// The content width allows 100 per item, while items sit 90 apart starting at x = 50. For
		// example, item 2 lands at 230 inside a row 300 wide for three items.
		plane.sizeDelta=new Vector2(datas.Count*100,100);

		for(int i=0;i<datas.Count;i++)
		{
			GameObject c=Instantiate(copyobj);
			c.transform.SetParent(plane);
			c.transform.localScale=Vector3.one;
			c.SetActive(true);
			c.GetComponent<RectTransform>().anchoredPosition=new Vector2(50+i*90,0);
			c.GetComponent<ItemBuyButton>().LoadData(datas[i]);
			list.Add(c);
		}
	}
}
