/*
 * Shows the top-slot ad image on this object's material and opens a link when this object is
 * tapped or clicked. On mobile, Update takes the first touch as it begins; elsewhere it takes a
 * left click. It casts a ray from that point, and a hit on this collider opens the top link.
 */
using UnityEngine;
using System.Collections;

public class FetchAd : MonoBehaviour
{
    public string url = string.Empty;
    
	IEnumerator Start()
    {
        url = ChangeText.TopAdImage();
        if(url.Contains("http://"))
        {
            WWW www = new WWW(url);
            yield return www;
            renderer.material.mainTexture = www.texture;
        }
        // This line runs after the download finishes, or at once when there is no usable URL, so
        // the flag is set either way.
        MainScript.localAdShowReady = true;
    }
    
    void Update()
    {
        if(Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.Android)
        {
    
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
            if(rayHit.collider == collider)
            {            
                if(ChangeText.TopAdLink().Contains("http://"))
                {
                    Application.OpenURL(ChangeText.TopAdLink());             
                }else
                {
                    Application.OpenURL(MainScript.defaultURL);
                } 
                
            }
        }
    }
}
