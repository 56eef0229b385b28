using UnityEngine;
using System.Collections;

public class FetchAdB : MonoBehaviour
{
    public string url = string.Empty;
	IEnumerator Start()
    {
        url = ChangeText.BottomAdImage();
        if(url.Contains("http://"))
        {
            WWW www = new WWW(url);
            yield return www;
            renderer.material.mainTexture = www.texture;
        }
        // This line runs after the download finishes, or at once when there is no usable URL. Both
        // banners set the same shared flag, so either one finishing sets it.
        MainScript.localAdShowReady = true;
    }
    void Update()
    {
        if(Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.Android)
        {
    
            // Without this early return, reading Input.touches[0] would fail on frames with no
            // touch.
            if(Input.touchCount <= 0)
            {
                return;
            }
            var touch = Input.touches[0];
            if(touch.phase == TouchPhase.Began)
            {
                OnTouchBegan(touch.position);
            }
        }
        else
        {
            if(Input.GetMouseButtonDown(0))
            {
                OnTouchBegan(Input.mousePosition);
            }

        }
    }
     private void OnTouchBegan(Vector2 screenPos)
    {
        var ray = Camera.main.ScreenPointToRay(screenPos);
        RaycastHit rayHit;
        if(Physics.Raycast(ray, out rayHit))
        {
            // Only a hit on this banner's own collider opens its link.
            if(rayHit.collider == collider)
            {            
                if(ChangeText.BottomAdLink().Contains("http://"))
                {
                    Application.OpenURL(ChangeText.BottomAdLink());
                }else
                {
                    Application.OpenURL(MainScript.defaultURL);
                }  
            }
        }
    }
}
