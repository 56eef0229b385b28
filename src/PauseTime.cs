/// <summary>
/// Placeholder component with empty Start and Update, so it has no effect on the scene.
/// </summary>
public class PauseTime : UnityEngine.MonoBehaviour
{
    // Use this for initialization
    private void Start()
    {
    }

    // Update is called once per frame
    private void Update()
    {
    }
}
