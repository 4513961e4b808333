/*
 * Runs a three-page help carousel: the left and right buttons move a clamped page index from 0 to
 * 2. Move then highlights the matching dot, hides whichever arrow has nothing beyond it, and
 * slides the page strip.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class HelpUI : MonoBehaviour
{

	public int nowIndex=0;
	public GameObject right,left;
	public Transform page;
	public Image[] points;
	public Sprite activePoint,noactivePoint;
	void OnEnable()
	{
		Move ();
		
	}
	
	public void OnLeft()
	{
		nowIndex--;
		if(nowIndex<0)
		{
			nowIndex=0;
		}

		Move();
	}
	
	public void OnRight()
	{
		nowIndex++;
		if(nowIndex>2)
		{
			nowIndex=2;
		}

		Move();
	}
	void Move()
	{

		for(int i=0;i<3;i++)
		{
			points[i].sprite=noactivePoint;
			points[i].SetNativeSize();
		}

		points[nowIndex].sprite=activePoint;
		points[nowIndex].SetNativeSize();


		right.SetActive(true);
		left.SetActive(true);
		
		if(nowIndex==0)
		{
			left.SetActive(false);
		}
		
		if(nowIndex==2)
		{
			right.SetActive(false);
		}

		// Each page is 660 units wide, so index 2 slides the strip to x = -1320 with an eased
		// half-second tween.
		page.gameObject.GetComponent<RectTransform>().DOAnchorPos3D(new Vector3(-660*nowIndex,2,0),0.5f,false).SetEase(Ease.OutExpo);
	}
	
	public void OnBack()
	{
		ChangeScene.StartChange("Cover",2f);
	}
	
	public void OnLevel()
	{
		ChangeScene.StartChange("LevelSelect",2f);
	}
}
