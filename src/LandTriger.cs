using UnityEngine;

/// <summary>
/// The trigger beside a car's door. Posts EnterNewLand when the hero on foot enters it and
/// ExitNewLand when he leaves, with itself as sender.
/// </summary>
public class LandTriger : MonoBehaviour
{
	public bool needReplance;
	public string nowTarget;
	public GameObject rePlaceTarget;
	public Transform peoplePoint;

	void OnTriggerEnter (Collider other)
	{
		if (GTAGameRule.Sington().IsHeroObject(other.gameObject))
		{
			NotificationCenter.DefaultCenter.PostNotification(this, "EnterNewLand");
		}
	}

	void OnTriggerExit (Collider other)
	{
		if (GTAGameRule.Sington().IsHeroObject(other.gameObject))
		{
			NotificationCenter.DefaultCenter.PostNotification(this, "ExitNewLand");
		}
	}
}
