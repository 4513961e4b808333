/*
 * Fills the level select screen from the level entries in the data store. The page count is
 * rounded up, so 25 levels at 12 per page give ceil(2.08) = 3 pages. The current page is the one
 * that holds the user's current level. Icon i is paired with key i, numbered i + 1, and shows that
 * level's stars and lock state.
 */
using UnityEngine;
using GameDataEditor;

public class LevelSelect : MonoBehaviour
{

	public LevelListMaker maker;
	public SelectType1 pageSelect;

	// Use this for initialization
	void Start ()
	{
		var keys=Main.Sington().GetKeysBySchema("LevelData");
		var levelcount=keys.Count;
		var page=Mathf.CeilToInt((float)levelcount/maker.GetPageCountPer());
		pageSelect.maxPage=page;
		pageSelect.nowPage=maker.GetLevelPage(Main.Sington().GetUserData().nowlevel);

		var list=maker.MakeList(levelcount);
		for(int i=0;i<list.Count;i++)
		{
			GDELevelDataData leveldata;
			Main.Sington().GetGameDate().TryGetCustom<string, object, GDELevelDataData>(keys[i], out leveldata);

			list[i].GetComponent<LevelIcon>().level=i+1;
			list[i].GetComponent<LevelIcon>().starCount=leveldata.nowStars;
			if(!leveldata.isunlcok)
			{
				list[i].GetComponent<LevelIcon>().SetLock();
			}
			else
			{
				list[i].GetComponent<LevelIcon>().SetUnLock();
			}
		}
	}
	
	public void Back()
	{
		ChangeScene.StartChange("Main",2f);
	}
}
