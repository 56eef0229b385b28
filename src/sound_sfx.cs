/*
 * Shows a YES/NO label for a static flag and flips the flag when this object's collider is
 * clicked. Unlike the music toggle, it plays or stops no audio itself.
 */
using UnityEngine;

public class sound_sfx : MonoBehaviour
{
    public static bool isSFX = true;
    private TextMesh mesh;

    // Use this for initialization
    private void Start()
    {
        mesh = gameObject.GetComponent<TextMesh>();
    }

    // Update is called once per frame
    private void Update()
    {
        // The label is rewritten from the static flag every frame, so it stays in step if the flag
        // is changed elsewhere.
        if (isSFX == true)
        { mesh.text = "SFX : YES"; }
        else
        { mesh.text = "SFX : NO"; }

        if (Input.GetMouseButtonDown(0))
        {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;
            if (collider.Raycast(ray, out hit, 1000.0f))
            {
                if (isSFX)
                {
                    isSFX = false;
                    mesh.text = "SFX : NO";
                }
                else
                {
                    isSFX = true;
                    mesh.text = "SFX : YES";
                }
            }
        }
    }
}
