/*
 * A level button: SetLock shows only the lock, while SetUnLock shows the number and the first
 * starCount stars. A click on an unlocked icon stores the level and loads Game through Loading.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelIcon : MonoBehaviour
{
	public int level;
	public int starCount;

	public Text levelText;
	public GameObject[] stars;
	public GameObject lockImage;

	private bool isLock;

	public void SetLock()
	{
		isLock=true;
		lockImage.SetActive(true);
		levelText.text=string.Empty;
		for(int i=0;i<stars.Length;i++)
		{
			stars[i].SetActive(false);
		}
	}

	public void SetUnLock()
	{
		isLock=false;
		lockImage.SetActive(false);
		levelText.text=string.Empty+level;
		for(int i=0;i<stars.Length;i++)
		{
			stars[i].SetActive(i<starCount);
		}
	}

	public void OnClick()
	{
		// isLock starts false, so a click before either Set call goes through.
		if(isLock)
		{
			return;
		}

		Main.Sington().GetUserData().nowlevel=level;
		Loading.LoadScene("Game","Loading");
	}
}
