/*
 * Draws one page-indicator dot per page of the linked PageSelect. It highlights the dot for the
 * current page. Start clears the list and calls Creat 0.1 s later, and Creat reads
 * selector.maxPage at that moment. Update then re-marks the selected dot every frame, and it also
 * re-lays the dots out when freashPositionInRuntime is set.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class PagePoint1 : MonoBehaviour
{
	public List<Image> points=new List<Image>();

	public Sprite choosePoint;
	public Sprite noChoosePoint;

	public float yDistance;
	public float xDistance=10;

	public Vector2 positionOffset;

	public PageSelect selector;

	public bool freashPositionInRuntime;

	// Use this for initialization
	void Start ()
	{
		points.Clear();
		Invoke("Creat",0.1f);
	}

	public void Creat()
	{
		//小点数量跟着selector的page改变数量
		for(int i=0;i<points.Count;i++)
		{
			if(points[i]!=null)
			{
				Destroy(points[i].gameObject);
			}
		}
		points.Clear();
		for(int i=0;i<selector.maxPage;i++)
		{
			GameObject g=new GameObject();
			Image im=g.AddComponent<Image>();
			// Starts at zero size; SetNativeSize in FreashPoint later sizes each dot to its
			// sprite.
			im.rectTransform.sizeDelta=Vector2.zero;
			g.name="point"+i;
			g.transform.SetParent(transform);
			g.transform.localScale=Vector3.one;
			points.Add(g.GetComponent<Image>());
		}

		FreashPosition();
	}

	void FreashPosition()
	{
		for(int i=0;i<points.Count;i++)
		{
			// Dot i sits at i * (xDistance, yDistance) + positionOffset. For example, xDistance 10
			// and offset (-20, 0) put dot 3 at (10, 0).
			points[i].GetComponent<RectTransform>().anchoredPosition=new Vector2(i*xDistance,i*yDistance)+positionOffset;
		}
	}

	void FreashPoint()
	{

		for(int i=0;i<points.Count;i++)
		{
			points[i].sprite=noChoosePoint;
			points[i].SetNativeSize();
		}

		// The list stays empty until Creat runs, and this guard keeps the early frames from
		// indexing it.
		if(points.Count!=0)
		{
			points[selector.nowPage].sprite=choosePoint;
			points[selector.nowPage].SetNativeSize();
		}
	}

	// Update is called once per frame
	void Update ()
	{
		if(freashPositionInRuntime)
		{
			FreashPosition();
		}

		FreashPoint();
	}
}
