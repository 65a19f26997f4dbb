/*
 * Turns a press or drag on the picker's hsvImage into normalized box coordinates and hands them to
 * picker.MoveCursor.
 */
using UnityEngine;
using UnityEngine.EventSystems;


public class HsvBoxSelector : MonoBehaviour, IPointerDownHandler, IDragHandler {

    public  HSVPicker picker;

    // Use this for initialization
    void Start () {

    
    }
    // Update is called once per frame
    void Update () {
	
    }

    void PlaceCursor(PointerEventData eventData){
        // Offsets from the image's world position, scaled by lossyScale; for example, a scaled
        // width of 200 with the pointer 50 to the right gives x = 0.25.
        Vector2 pos = new Vector2(eventData.position.x - picker.hsvImage.rectTransform.position.x,
                                 picker.hsvImage.rectTransform.rect.height*picker.hsvImage.transform.lossyScale.y-(picker.hsvImage.rectTransform.position.y-eventData.position.y));

        pos.x /= picker.hsvImage.rectTransform.rect.width*picker.hsvImage.transform.lossyScale.x;
        pos.y /= picker.hsvImage.rectTransform.rect.height*picker.hsvImage.transform.lossyScale.y;

        // Clamping to 0.9999 keeps both coordinates strictly below 1 while the pointer is dragged
        // outside the box.
        pos.x = Mathf.Clamp(pos.x,0.0f,.9999f);
        pos.y = Mathf.Clamp(pos.y,0.0f,.9999f);

        picker.MoveCursor(pos.x,pos.y,true);
    }

    #region IDragHandler implementation
    public void OnDrag(PointerEventData eventData){
        PlaceCursor(eventData);
    }
    #endregion

    #region IPointerDownHandler implementation
    public void OnPointerDown(PointerEventData eventData){

        PlaceCursor(eventData);
    }
    #endregion

}
