/*
 * Opens the app store's publisher search page when the pointer is released over this object.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
public class MoreGameButton : MonoBehaviour,IPointerUpHandler
{
    public void OnPointerUp(PointerEventData eventData)
    {
        Application.OpenURL("market://search?q=pub:ExampleStudio");
    }
}
