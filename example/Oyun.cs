// Unity'nin kendi payı: editörün tutacağı iki sahne, fare, fizik temasları ve kare döngüsü.
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Oyun
{
    /// <summary>
    /// Runs before Oyun's first member is used, so SahneKur is subscribed before Baslat loads a
    /// scene and every load, mainmenu included, gets populated.
    /// </summary>
    static Oyun()
    {
        SceneManager.sceneLoaded += SahneKur;
    }

    static void Main()
    {
        var cikis = false;
        // The flag is checked before the next read, so the report of the command that caused the
        // quit is still written.
        Application.quitting += () => cikis = true;
        Baslat();
        string satir;
        while (!cikis && (satir = Console.ReadLine()) != null)
        {
            Console.Write(Komut(satir));
        }
    }

    public static void Baslat()
    {
        SceneManager.LoadScene("mainmenu");
    }

    public static string Komut(string satir)
    {
        // DefaultIfEmpty turns a blank line into one empty verb; it and unknown verbs match no
        // case, so they only run one frame and report.
        var parca = satir.Split(' ', StringSplitOptions.RemoveEmptyEntries).DefaultIfEmpty("").ToArray();
        switch (parca[0])
        {
            case "click":
            case "drag":
                // Each name after the verb must be an active object in the active scene; the first
                // that is not ends the command with an error line, and no frame runs.
                var eksik = parca.Skip(1).FirstOrDefault(ad => GameObject.Find(ad) == null);
                if (eksik != null)
                {
                    return "no active object named " + eksik + "\n";
                }
                var nesne = GameObject.Find(parca[1]);
                if (parca[0] == "click")
                {
                    // If a listener loads a scene, the stub has already swapped it when Invoke
                    // returns, so the frame and report below cover the new scene.
                    nesne.GetComponent<Button>()?.onClick.Invoke();
                    break;
                }
                var hedef = GameObject.Find(parca[2]);
                // Needs an active camera tagged MainCamera, which only the game scene gets. With
                // the stub camera at (0, 0, -10), Su at (0, -3, 0) maps to screen point (960, 216,
                // 10).
                Input.mousePosition = Camera.main.WorldToScreenPoint(nesne.transform.position);
                nesne.SendMessage("OnMouseDown");
                Input.mousePosition = Camera.main.WorldToScreenPoint(hedef.transform.position);
                // One frame runs with the mouse over the target; then OnTriggerEnter2D is sent,
                // only if the target has a Collider2D, and OnMouseUp comes last.
                MonoBehaviour.RunFrame();
                var carpan = hedef.GetComponent<Collider2D>();
                if (carpan != null)
                {
                    nesne.SendMessage("OnTriggerEnter2D", carpan);
                }
                nesne.SendMessage("OnMouseUp");
                break;
            case "wait":
                // Time.deltaTime is added each frame, and the invariant culture makes the dot the
                // decimal mark. With the stub's 0.02, wait 3 runs about 150 frames; float rounding
                // can add one.
                for (float gecen = 0; gecen < float.Parse(parca[1], CultureInfo.InvariantCulture); gecen += Time.deltaTime)
                {
                    MonoBehaviour.RunFrame();
                }
                break;
        }
        // Every command that gets here runs one more frame, so newly created active behaviours get
        // Start before the report.
        MonoBehaviour.RunFrame();
        // One line per active object, e.g. "  Su (0.00, -3.00, 0.00) (1.00, 1.00, 1.00)", plus "
        // playing" for a playing AudioSource and the sprite name for an Image.
        var cikti = new StringBuilder(SceneManager.GetActiveScene().name + "\n");
        foreach (var n in SceneManager.GetActiveScene().GetRootGameObjects().Where(n => n.activeSelf))
        {
            cikti.Append($"  {n.name} {n.transform.position} {n.transform.localScale}");
            if (n.GetComponent<AudioSource>()?.isPlaying == true)
            {
                cikti.Append(" playing");
            }
            cikti.AppendLine(n.GetComponent<Image>() is Image resim ? " " + resim.sprite.name : "");
        }
        return cikti.ToString();
    }

    static GameObject Nesne(string ad, float x = 0, float y = 0, string tag = "Untagged")
    {
        var nesne = new GameObject(ad) { tag = tag };
        nesne.transform.position = new Vector3(x, y, 0);
        return nesne;
    }

    static void Buton(string ad, UnityAction eylem)
    {
        Nesne(ad).AddComponent<Button>().onClick.AddListener(eylem);
    }

    // Kalıplar etkin değil: ne görünür ne çalışır, yalnızca kopyalanır
    static T Kalip<T>(string ad) where T : Component, new()
    {
        var nesne = Nesne(ad);
        nesne.AddComponent<Collider2D>();
        nesne.SetActive(false);
        return nesne.AddComponent<T>();
    }

    static void SahneKur(Scene sahne, LoadSceneMode mod)
    {
        // Runs on every scene load: mainmenu gets MainMenu with Basla and Cikis buttons, and any
        // other scene name gets the game scene built below.
        if (sahne.name == "mainmenu")
        {
            var anaMenu = Nesne("MainMenu").AddComponent<MainMenu>();
            Buton("Basla", anaMenu.StartGame);
            Buton("Cikis", anaMenu.ExitGame);
            return;
        }
        Nesne("Main Camera", tag: "MainCamera").AddComponent<Camera>().transform.position = new Vector3(0, 0, -10);
        Nesne("Sogutucu", -6, -3, "SogutucuTag").AddComponent<Collider2D>();
        Nesne("Ocak", 6, -3, "OcakTag").AddComponent<Collider2D>();
        var kaynamaSesi = Nesne("KaynamaSesi").AddComponent<AudioSource>();
        var sogutucuSesi = Nesne("SogutucuSesi").AddComponent<AudioSource>();
        var oyunMuzik = Nesne("OyunMuzik").AddComponent<AudioSource>();
        oyunMuzik.Play();

        var canvas1 = Nesne("Canvas1").AddComponent<Canvas>();
        var canvas2 = Nesne("Canvas2").AddComponent<Canvas>();
        var canvas3 = Nesne("Canvas3").AddComponent<Canvas>();
        canvas1.gameObject.AddComponent<canvas>().canvas1 = canvas1.gameObject;
        // Canvas2 and Canvas3 start inactive, so Find and the report skip them until they are
        // activated.
        canvas2.gameObject.SetActive(false);
        canvas3.gameObject.SetActive(false);
        var kapat = canvas1.gameObject.AddComponent<canvaskapat>();
        kapat.canvas1 = canvas1;
        kapat.canvas2 = canvas2;
        kapat.canvas3 = canvas3;
        Buton("Kapat1", kapat.KapatCanvas1);
        Buton("Kapat2", kapat.KapatCanvas2);
        Buton("Kapat3", kapat.KapatCanvas3);

        var su = Nesne("Su", 0, -3).AddComponent<Su>();
        su.gameObject.AddComponent<Collider2D>();
        su.canvas1 = canvas1;
        su.canvas3 = canvas3;
        su.kaynamaSesi = kaynamaSesi;
        su.sogutucuSesi = sogutucuSesi;
        // Buz and Buhar are templates that refer to the Su object, and the Su component refers
        // back to both, so its buzPrefab and buharPrefab are set only once both exist.
        var buz = Kalip<buzsurukle>("Buz");
        buz.suPrefab = su.gameObject;
        buz.canvas2 = canvas2;
        buz.kaynamaSesi = kaynamaSesi;
        var buhar = Kalip<buharsurukle>("Buhar");
        buhar.suPrefab = su.gameObject;
        buhar.canvas2 = canvas2;
        buhar.sogutucuSesi = sogutucuSesi;
        su.buzPrefab = buz.gameObject;
        su.buharPrefab = buhar.gameObject;

        var simgeAcik = new Sprite { name = "simgeAcik" };
        var muzik = Nesne("Muzik").AddComponent<efektsesleri>();
        muzik.OyunMuzik = oyunMuzik;
        muzik.simgeAcik = simgeAcik;
        muzik.simgeKapali = new Sprite { name = "simgeKapali" };
        muzik.gameObject.AddComponent<Image>().sprite = simgeAcik;
        muzik.gameObject.AddComponent<Button>().onClick.AddListener(muzik.ToggleMusic);

        var menuTusu = Nesne("MenuButon").AddComponent<menutusu>();
        menuTusu.menubuton = menuTusu.gameObject.AddComponent<Button>();
        menuTusu.menu = Nesne("Menu");
        menuTusu.mainmenubuton = Nesne("AnaMenuButon").AddComponent<Button>();
        menuTusu.sifirla = Nesne("Sifirla").AddComponent<Button>();
    }
}
