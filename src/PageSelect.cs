using UnityEngine;
using DG.Tweening;

public class PageSelect : MonoBehaviour
{
	public int maxPage;
	public int nowPage;

	public RectTransform page;
	public float pageWidth=800;

	private int showPage=-1;

	public void OnLeft()
	{
		nowPage--;
		if(nowPage<0)
		{
			nowPage=0;
		}
	}

	public void OnRight()
	{
		nowPage++;
		if(nowPage>maxPage-1)
		{
			nowPage=maxPage-1;
		}
	}

	// Update is called once per frame
	void Update ()
	{
		// nowPage may also be set from outside, so the slide follows it here.
		if(showPage!=nowPage)
		{
			showPage=nowPage;
			page.DOAnchorPos3D(new Vector3(-pageWidth*nowPage,0,0),0.5f,false).SetEase(Ease.OutExpo);
		}
	}
}
