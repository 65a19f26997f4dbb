/*
 * Turns a press or drag on the picker's hsvSlider into a vertical 0 to 1 fraction and hands it to
 * picker.MovePointer.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class HsvSliderPicker : MonoBehaviour, IPointerDownHandler, IDragHandler {

    public  HSVPicker picker;

    // Use this for initialization
    void Start () {


    }
    // Update is called once per frame
    void Update () {

    }

    void PlacePointer(PointerEventData eventData){
        Vector2 pos = new Vector2(eventData.position.x - picker.hsvSlider.rectTransform.position.x,
                                  picker.hsvSlider.rectTransform.position.y-eventData.position.y);

        // Measured downward from the slider's position and divided by its canvas-scaled height;
        // for example, a pointer 30 below on a height of 100 at scale 1 gives 0.3.
        pos.y /= picker.hsvSlider.rectTransform.rect.height*picker.hsvSlider.canvas.transform.lossyScale.y;


        pos.y = Mathf.Clamp(pos.y,0.0f,1.0f);


        picker.MovePointer(pos.y,true);
    }

    #region IDragHandler implementation
    public void OnDrag(PointerEventData eventData){
        PlacePointer(eventData);
    }
    #endregion

    #region IPointerDownHandler implementation

    public void OnPointerDown(PointerEventData eventData){

        PlacePointer(eventData);
    }
    #endregion

}
