using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class CardsFactGen : MonoBehaviour
{
    private Sprite[] CardsFact;
    private SpriteRenderer rend;
    private bool coroutineAllowed = true;

    // Awake is called when the script is loaded, before OnEnable starts the shuffle
    void Awake()
    {
        rend = GetComponent<SpriteRenderer>();
        CardsFact = Resources.LoadAll<Sprite>("CardsFact/"); // Memuat sprite dari folder CardsFact
        // This needs at least ten sprites in the folder, or indexing throws.
        rend.sprite = CardsFact[9]; // Menampilkan sprite kesepuluh dari CardsFact

    }

    private void OnEnable()
    {
        StartCoroutine("ChangeCards");
    }

    IEnumerator ChangeCards()
    {
        coroutineAllowed = true;
        int randomCardIndex = 0;

        // The loop runs 21 times at 0.05 seconds each, so the shuffle lasts about 1.05 seconds.
        for (int i = 0; i <= 20; i++)
        {
            // The integer Range excludes its upper bound, so only sprites 0 to 9 are ever picked.
            randomCardIndex = Random.Range(0, 10);
            rend.sprite = CardsFact[randomCardIndex];
            yield return new WaitForSeconds(0.05f);
        }
    }

    // Update is called once per frame
    void Update()
    {

    }
}
