// Stand-in for the Zallalin ad and billing SDK (ZallalinComponent): the base of a behaviour that buys through BillItem.
using UnityEngine;

public class ZallalinComponent : MonoBehaviour
{
	public virtual void BuySucceeded ()
	{
	}
}
