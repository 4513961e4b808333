/*
 * Represents one paint or wheel entry in the shop list, drawn locked or unlocked from its item
 * data. A click on an unlocked item posts a change notification straight away. A locked item opens
 * a confirmation window that names BuyYes, which spends the user's money, unlocks the item and
 * applies it. If the money is short, a further window names GoShop.
 */
using UnityEngine;
using UnityEngine.UI;
using GameDataEditor;

public class ItemBuyButton : MonoBehaviour
{
	public Image paintColor;
	public Image button;
	public Image carlock;
	public Text needmoney;
	public GDEItemData data;
	public ItemType type;
	// Use this for initialization
	void Start ()
	{
	
	}

	/// <summary>
	/// Called by the list builder for each clone; the lock state decides which look is drawn.
	/// </summary>
	public void LoadData(GDEItemData ndata)
	{
		data=ndata;
		if(data.isunlcok)
		{
			SetUnLock();
		}
		else
		{
			SetLock();
		}
	}

	public void OnClick()
	{

		DarkTonic.MasterAudio.MasterAudio.PlaySound("Menu_Click01");

		if(data.isunlcok)
		{
			ChangeData();
		}
		else
		{
			if(type==ItemType.paint)
			{
				InfoWindowsCtrl.AddInfo(gameObject, "Do you wanna buy this PAINT?", "BuyYes", false);
			}

			if(type==ItemType.wheel)
			{
				InfoWindowsCtrl.AddInfo(gameObject, "Do you wanna buy this TYRE?", "BuyYes", false);
			}
		}
	}

	void ChangeData()
	{
		if(type==ItemType.paint)
		{
			NotificationCenter.DefaultCenter.PostNotification(this, "ChangeColor");
		}
		
		if(type==ItemType.wheel)
		{
			NotificationCenter.DefaultCenter.PostNotification(this, "ChangeWheel");
		}
	}

	void BuyYes()
	{
		// The comparison uses >=, so an item costing exactly the player's balance can be bought,
		// leaving zero.
		if(Main.Sington().GetUserData().money>=data.money)
		{
			Main.Sington().GetUserData().money-=data.money;
			data.isunlcok=true;
			SetUnLock();
			ChangeData();
			DarkTonic.MasterAudio.MasterAudio.PlaySound("Buy");
		}
		else
		{
			InfoWindowsCtrl.AddInfo(gameObject, "Not enough cash!\nDo you wanna buy some?", "GoShop", false);
		}
	}

	void GoShop()
	{
		ChangeScene.StartChange("Shop",2f);
	}

	void SetLock()
	{
		// The item's colour is halved to look dimmed. For example (1, 0.4, 0.2, 1) becomes (0.5,
		// 0.2, 0.1, 0.5), and alpha is then forced back to 1 so the swatch stays opaque.
		Color col=data.paintcolor*0.5f;
		if(type==ItemType.paint)
		{
			col.a=1f;
			paintColor.color=col;
		}
		if(type==ItemType.wheel)
		{
			col=Color.white*0.5f;
			col.a=1f;
			paintColor.sprite = Resources.Load<Sprite>("Icon/"+data.icon);
			paintColor.SetNativeSize(); 
		}

		col=Color.white*0.5f;
		col.a=1f;
		button.color=col;
		carlock.gameObject.SetActive(true);

		// Only the locked view shows the price text.
		needmoney.text=""+data.money;
	}

	void SetUnLock()
	{
		paintColor.color=data.paintcolor;
		if(type==ItemType.wheel)
		{

			paintColor.sprite = Resources.Load<Sprite>("Icon/"+data.icon);
			paintColor.SetNativeSize();
			// For wheels the icon sprite carries the look, so its tint goes back to white and it
			// shows at full brightness.
			paintColor.color=Color.white;
		}

		button.color=Color.white;
		carlock.gameObject.SetActive(false);
	}

	public enum ItemType
	{
		wheel,
		paint
	}
}
