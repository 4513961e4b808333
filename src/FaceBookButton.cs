/*
 * Opens a fixed external web page whenever the pointer is released over this object.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class FaceBookButton : MonoBehaviour,IPointerUpHandler
{
    public void OnPointerUp(PointerEventData eventData)
    {
        Application.OpenURL("https://www.facebook.com/ExampleStudio");
    }
}
