using UnityEngine;
using System.Collections.Generic;

public class LevelListMaker : MonoBehaviour
{
	public GameObject copyobj;
	public Transform plane;

	public int pageCountPer=8;
	public int lineCount=4;
	public Vector2 startPosition;
	public Vector2 distance=new Vector2(150,-150);
	public float pageWidth=800;

	// Use this for initialization
	void Start ()
	{
		copyobj.SetActive(false);
	}

	public int GetPageCountPer()
	{
		return pageCountPer;
	}

	// Level numbers start at 1, pages at 0.
	public int GetLevelPage(int level)
	{
		return (level-1)/pageCountPer;
	}

	public List<GameObject> MakeList(int count)
	{
		List<GameObject> list=new List<GameObject>();
		for(int i=0;i<count;i++)
		{
			int page=i/pageCountPer;
			int index=i%pageCountPer;

			GameObject c=Instantiate(copyobj);
			c.name="level"+(i+1);
			c.transform.SetParent(plane,false);
			c.SetActive(true);
			// Rows of lineCount icons; each page sits pageWidth to the right of the one before.
			c.transform.localPosition=new Vector3(startPosition.x+page*pageWidth+(index%lineCount)*distance.x,startPosition.y+(index/lineCount)*distance.y,0);
			list.Add(c);
		}
		return list;
	}
}
