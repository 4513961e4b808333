/*
 * Shows in-game purchase buttons when the player runs low, and completes the billed purchase.
 * Update shows the health button below 30 percent of the health bar, and the ammo button when the
 * ammo text reads -1 or 0. BuyHp and BuyBullet record buyType before billing, so BuySucceeded
 * knows which refill to apply.
 */
#region

using UnityEngine;

#endregion

public class InGameBuyItem : ZallalinComponent
{
    public GameObject hpButton;

    public GameObject bulletButton;

    public string buyType;

    public GameDataEditor.GDEUserDataData userdata;

    private void Start()
    {
        userdata = Main.Sington().GetUserData();
    }

    private void Update()
    {
        if (GTAGameRule.Sington().ui.hp.fillAmount < 0.3f)
            hpButton.SetActive(true);
        else
            hpButton.SetActive(false);

        if (GTAGameRule.Sington().ui.bulletText.text == "-1" || GTAGameRule.Sington().ui.bulletText.text == "0")
            bulletButton.SetActive(true);
        else
            bulletButton.SetActive(false);
    }

    public void BuyHp()
    {
        buyType = "HP";
        ZallalinSDK.Instance().BillItem(this, Main.Sington().GetUserData().nowChar.fillhpkey);
    }

    public void BuyBullet()
    {
        buyType = "BULLET";
        ZallalinSDK.Instance().BillItem(this, Main.Sington().GetUserData().nowGun.fillbulletkey);
    }

    public override void BuySucceeded()
    {
        if (buyType == "HP")
        {
            // Health is refilled by copying the player's behavior-tree 最大生命值 into 生命值, and then
            // the UI bar is set to full.
            GTAGameRule.Sington().player.GetComponent<BehaviorDesigner.Runtime.BehaviorTree>().SetVariableValue("生命值",
                GTAGameRule.Sington().player.GetComponent<BehaviorDesigner.Runtime.BehaviorTree>().GetVariable("最大生命值")
                    .GetValue());
            GTAGameRule.Sington().ui.SetHp(1f, 1f);
        }

        if (buyType == "BULLET")
        {
            Debug.Log("buyyyyyy");
            // Ammo is reset to the Maxbullet entry at nowMaxBulletLevel, cut to an int, and passed
            // to the current gun's 弹药数 when a gun is held.
            Main.Sington().GetUserData().nowGun.bullet =
                (int)Main.Sington().GetUserData().nowGun.Maxbullet[
                    Main.Sington().GetUserData().nowGun.nowMaxBulletLevel].value;
            var gun =
                (GameObject) GTAGameRule.Sington().player.GetComponent<BehaviorDesigner.Runtime.BehaviorTree>().GetVariable(
                    "当前枪械").GetValue();
            if (gun != null)
            {
                gun.GetComponent<BehaviorDesigner.Runtime.BehaviorTree>().SetVariableValue("弹药数",
                    Main.Sington().GetUserData().nowGun.bullet);
            }
        }
    }
}
