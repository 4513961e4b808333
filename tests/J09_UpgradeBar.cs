// J9 Upgrade bar: info, price, fill and exactly one of buy and max.
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class J09_UpgradeBarTests : GameTest
{
	[Fact]
	public void J9_UpgradeBar()
	{
		UpGradeBar bar = Make<UpGradeBar>("Bar");
		bar.bar = Make<Image>("Fill", bar.transform);
		bar.needMoney = Make<Text>("Money", bar.transform);
		bar.infoText = Make<Text>("Info", bar.transform);
		bar.buyButton = Make("Buy", bar.transform);
		bar.maxButton = Make("Max", bar.transform);
		// The setters write to the bar's Text fields as given; SetMoney(250) shows as 250.
		bar.SetInfo("Power 3/5");
		bar.SetMoney(250);
		// SetCanBuy and SetMax each show one of the buy and max buttons and hide the other.
		bar.SetCanBuy();
		Assert.True(bar.buyButton.activeSelf);
		Assert.False(bar.maxButton.activeSelf);
		bar.SetBar(0.4f);
		// The fill is checked only after 0.4 seconds of frames, and to four decimal places.
		Seconds(0.4f);
		Assert.Equal(0.4f, bar.bar.fillAmount, 4);
		Assert.Equal("250", bar.needMoney.text);
		Assert.Equal("Power 3/5", bar.infoText.text);
		bar.SetMax();
		Assert.False(bar.buyButton.activeSelf);
		Assert.True(bar.maxButton.activeSelf);
	}
}
