using UnityEngine;

public class popupfact : MonoBehaviour
{
    public GameObject popUp;
    public bool aktif;
    // Start is called before the first frame update
    void Start()
    {

    }
    /// <summary>
    /// This only fires if the object has a collider.
    /// </summary>
    private void OnMouseDown()
    {
        // This sets a fixed state from aktif rather than toggling.
        popUp.SetActive(aktif);

    }
    // Update is called once per frame
    void Update()
    {

    }
}
