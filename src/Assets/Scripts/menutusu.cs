using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class menutusu : MonoBehaviour
{
    /// <summary>
    /// Starts false to match the panel hidden in Start.
    /// </summary>
    private bool menuAcik = false; // Menünün açık olup olmadığını kontrol etmek için
    public Button menubuton; // Butonun referansı
    public GameObject menu; // Panelin referansı
    public Button mainmenubuton; // Butonun referansı
    public Button sifirla; // Butonun referansı
    

    // Start is called before the first frame update
    void Start()
    {
        menu.SetActive(false); // Oyun başladığında paneli gizle
        menubuton.onClick.AddListener(OpenMenu); // Butona tıklama olayı ekleniyor

        mainmenubuton.onClick.AddListener(LoadMainMenuScene); // Butona tıklama olayı ekleniyor
        sifirla.onClick.AddListener(ResetGame);
    }

/// <summary>
/// Each click flips the panel between shown and hidden.
/// </summary>
void OpenMenu()
{
    
    menuAcik = !menuAcik; // Menünün durumunu tersine çevir

    if (menuAcik)
    {
        menu.SetActive(true); // Panel açık ise, paneli etkinleştir
    }
    else
    {
        menu.SetActive(false); // Panel kapalı ise, paneli devre dışı bırak
    }
}

    void LoadMainMenuScene()
    {
        // The scene name must match a scene in the build settings.
        SceneManager.LoadScene("mainmenu"); // "mainmenu" sahnesini yükler
    }

    void ResetGame()
    {
        // Reloading the active scene by name discards its runtime state and restarts the game.
        string currentSceneName = SceneManager.GetActiveScene().name;
        SceneManager.LoadScene(currentSceneName); // Sahneyi yeniden yükler
    }
}
