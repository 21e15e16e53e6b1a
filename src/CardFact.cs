using UnityEngine;

public class CardFact : MonoBehaviour
{
    // Referensi ke panel yang akan ditampilkan/disembunyikan
    public GameObject Panel;

    // Metode untuk membuka panel ketika kartu bisa diklik
    public void OpenPanel()
    {
        if (Panel != null)
        {
            // Mengubah status panel dari aktif menjadi tidak aktif, atau sebaliknya
            bool isActive = Panel.activeSelf; // Mendapatkan status panel saat ini
            // Flips the current state, so each click alternates between showing and hiding the
            // same panel.
            Panel.SetActive(!isActive); // Mengubah status panel (menyembunyikan/menampilkan)
        }
    }
}
