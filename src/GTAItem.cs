/*
 * A pickup that reacts when the game rule recognises the hero, with ignoreCar and ignorePlayer
 * deciding which forms count. It plays soundName, can make the hero leave the car, then destroys
 * itself.
 */
#region

using DarkTonic.MasterAudio;
using UnityEngine;

#endregion

public class GTAItem : MonoBehaviour
{
    public bool ignorePlayer;

    public bool autoGetOutCar;

    public bool ignoreCar = true;

    public string soundName = "Pickup";

    private void Start()
    {
    }

    private void OnTriggerEnter(Collider other)
    {
        if (GTAGameRule.Sington().IsHeroObject(other.gameObject, ignoreCar, ignorePlayer))
        {
            MasterAudio.PlaySound(soundName);
            if (autoGetOutCar) GTAGameRule.Sington().AutuGetOutCar();
            Destroy(gameObject);
        }
    }
}
