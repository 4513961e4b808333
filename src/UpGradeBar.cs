/*
 * Shows one upgrade entry: its description, its cost, an animated progress bar, and either a buy
 * button or a max button.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
public class UpGradeBar : MonoBehaviour
{
	public Image bar;
	public Text needMoney;
	public Text infoText;
	public GameObject buyButton;
	public GameObject maxButton;
	// Use this for initialization
	void Start ()
	{
	
	}

	public void SetInfo(string info){
		infoText.text = info;
	}
	public void SetMax(){
		// After SetMax or SetCanBuy, exactly one of the two buttons is active.
		buyButton.SetActive (false);
		maxButton.SetActive (true);
	}
	public void SetCanBuy(){
		buyButton.SetActive (true);
		maxButton.SetActive (false);
	}
	//0到1
	public void SetBar(float value){
		// The fill is tweened over 0.3 seconds instead of being set at once.
		bar.DOFillAmount (value, 0.3f);
	}

	public void SetMoney(int money){
		needMoney.text = string.Empty + money;
	}
}
