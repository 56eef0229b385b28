/*
 * Shows a YES/NO label for a static flag that every instance shares. A mouse click on this object
 * toggles the flag and starts or stops the AudioSource on the assigned cam object to match.
 */
using UnityEngine;

public class sound_musuc : MonoBehaviour
{
    public GameObject cam;
    public static bool isMUSIC = true;
    private TextMesh mesh;

    // Use this for initialization
    private void Start()
    {
        mesh = gameObject.GetComponent<TextMesh>();
    }

    // Update is called once per frame
    private void Update()
    {
        if (isMUSIC == true)
        { mesh.text = "MUSIC : YES"; }
        else
        { mesh.text = "MUSIC : NO"; }

        if (Input.GetMouseButtonDown(0))
        {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;
            // This tests only this object's own collider, along the main camera's mouse ray, up to
            // 1000 units away.
            if (collider.Raycast(ray, out hit, 1000.0f))
            {
                if (isMUSIC)
                {
                    isMUSIC = false;
                    mesh.text = "MUSIC : NO";
                    cam.GetComponent<AudioSource>().Stop();
                }
                else
                {
                    isMUSIC = true;
                    mesh.text = "MUSIC : YES";
                    cam.GetComponent<AudioSource>().Play();
                }
            }
        }
    }
}
