using UnityEngine;

public class ExitGame : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {

    }

    void update()
    {

    }
    public void Exit()
    {
        // This has no effect inside the editor, only in a built player.
        Application.Quit();
    }
}
