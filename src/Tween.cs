/*
 * Moves the object back and forth along x, y or both during each physics step, measured from the
 * position it had in Start. Each axis keeps its own offset and direction flag. The object is
 * placed at the current offset, then the offset moves by the speed. The direction flips once the
 * offset passes the limit on either side.
 */
using UnityEngine;

public class Tween : MonoBehaviour
{
    public bool Horizontal;
    public float HorizontalLimit;
    public float HorizontalSpeed;
    public bool Vertical;
    public float VerticalLimit;
    public float VerticalSpeed;
    private bool HorizDir = true;
    private bool VertiDir = true;
    private Vector3 originalPos;
    private float Horiz;
    private float Verti;

    // Use this for initialization
    private void Start()
    {
        Horiz = 0;
        Verti = 0;
        originalPos = gameObject.transform.position;
    }

    /// <summary>
    /// This runs at the fixed physics rate, so the speeds are units per fixed step.
    /// </summary>
    private void FixedUpdate()
    {
        if (Horizontal)
        {
            if (HorizDir)
            {
                // The current y is kept so that a vertical tween on the same object is not undone,
                // but z is always reset to its start value.
                gameObject.transform.position = new Vector3(originalPos.x + Horiz, gameObject.transform.position.y, originalPos.z);
                Horiz += HorizontalSpeed;
                // With limit 1 and speed 0.3 the offset goes 0, 0.3, 0.6, 0.9, 1.2 and the
                // direction flips here. The object is still drawn at 1.2 on the next step, so it
                // overshoots the limit by up to one step.
                if (Horiz > HorizontalLimit)
                {
                    HorizDir = false;
                }
            }
            else if (!HorizDir)
            {
                gameObject.transform.position = new Vector3(originalPos.x + Horiz, gameObject.transform.position.y, originalPos.z);
                Horiz -= HorizontalSpeed;
                if (Horiz < -HorizontalLimit)
                {
                    HorizDir = true;
                }
            }
        }
        if (Vertical)
        {
            if (VertiDir)
            {
                gameObject.transform.position = new Vector3(gameObject.transform.position.x, originalPos.y + Verti, originalPos.z);
                Verti += VerticalSpeed;
                if (Verti > VerticalLimit)
                {
                    VertiDir = false;
                }
            }
            else if (!VertiDir)
            {
                gameObject.transform.position = new Vector3(gameObject.transform.position.x, originalPos.y + Verti, originalPos.z);
                Verti -= VerticalSpeed;
                if (Verti < -VerticalLimit)
                {
                    VertiDir = true;
                }
            }
        }
    }
}
