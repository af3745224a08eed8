/*
 * Drives the game through Oyun.Komut with the same text commands that Main reads, then checks the
 * stub scene directly rather than parsing the report. Every test other than the quit test starts
 * with "click Basla" to reach the game scene, and a drag followed by "wait 3" gives the scene time
 * to finish each change. The helpers go through GameObject.Find, so a missing or inactive object
 * reads as null in Bul and makes the other helpers throw.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// Taklidin durumu statik: bütün testler tek sınıfta, sırayla çalışır
public class OyunTestleri
{
    /// <summary>
    /// Vector3.ToString of the origin; the tests expect each clone there.
    /// </summary>
    const string Orta = "(0.00, 0.00, 0.00)";

    /// <summary>
    /// xUnit builds a new instance for each test, so each one starts from a freshly loaded mainmenu
    /// scene.
    /// </summary>
    public OyunTestleri()
    {
        Oyun.Baslat();
    }

    static void Calistir(params string[] komutlar)
    {
        foreach (var komut in komutlar)
        {
            Oyun.Komut(komut);
        }
    }

    static GameObject Bul(string ad)
    {
        return GameObject.Find(ad);
    }

    static bool Caliyor(string ad)
    {
        return Bul(ad).GetComponent<AudioSource>().isPlaying;
    }

    static string Konum(string ad)
    {
        return Bul(ad).transform.position.ToString();
    }

    static string Olcek(string ad)
    {
        return Bul(ad).transform.localScale.ToString();
    }

    [Fact]
    public void BaslaOyunSahnesiniYukler()
    {
        Calistir("click Basla");

        Assert.Equal("SampleScene", SceneManager.GetActiveScene().name);
        Assert.NotNull(Bul("Su"));
    }

    [Fact]
    public void CikisUygulamayiKapatir()
    {
        var kapandi = false;
        System.Action dinleyici = () => kapandi = true;
        // The listener is removed again because quitting is a static event that would otherwise
        // keep it for later tests.
        Application.quitting += dinleyici;
        Calistir("click Cikis");
        Application.quitting -= dinleyici;

        Assert.True(kapandi);
    }

    [Fact]
    public void SuSogutucudaDonar()
    {
        Calistir("click Basla");
        var baslangic = Konum("Su");
        Calistir("drag Su Sogutucu");

        Assert.True(Caliyor("SogutucuSesi"));
        Assert.True(Bul("Su").transform.localScale.x < 1);

        Calistir("wait 3");

        Assert.NotNull(Bul("Canvas1"));
        Assert.Equal(Orta, Konum("Buz(Clone)"));
        Assert.Equal(baslangic, Konum("Su"));
        Assert.Equal("(1.00, 1.00, 1.00)", Olcek("Su"));
        Assert.False(Caliyor("SogutucuSesi"));
    }

    [Fact]
    public void SuOcaktaKaynar()
    {
        Calistir("click Basla", "drag Su Ocak");

        Assert.True(Caliyor("KaynamaSesi"));

        Calistir("wait 3");

        Assert.NotNull(Bul("Canvas3"));
        Assert.Equal(Orta, Konum("Buhar(Clone)"));
        Assert.False(Caliyor("KaynamaSesi"));
    }

    [Fact]
    public void BuzOcaktaErir()
    {
        // The Sogutucu drag and wait first create Buz(Clone), which is then dragged onto Ocak.
        Calistir("click Basla", "drag Su Sogutucu", "wait 3", "drag Buz(Clone) Ocak", "wait 3");

        Assert.NotNull(Bul("Canvas2"));
        Assert.Equal(Orta, Konum("Su(Clone)"));
    }

    [Fact]
    public void BuharSogutucudaYogunlasir()
    {
        Calistir("click Basla", "drag Su Ocak", "wait 3", "drag Buhar(Clone) Sogutucu", "wait 3");

        Assert.NotNull(Bul("Canvas2"));
        Assert.Equal(Orta, Konum("Su(Clone)"));
    }

    [Fact]
    public void YanlisYerdeHicbirSeyDegismez()
    {
        // Kapat1 hides Canvas1 first, so the null checks below show that the later drags open no
        // panel.
        Calistir("click Basla", "drag Su Sogutucu", "wait 3", "click Kapat1");
        // Drags Buz(Clone) onto Sogutucu and Su onto Buz(Clone); neither is expected to start a
        // sound or a change.
        Calistir("drag Buz(Clone) Sogutucu", "drag Su Buz(Clone)");

        Assert.False(Caliyor("SogutucuSesi") || Caliyor("KaynamaSesi"));

        Calistir("wait 3");

        Assert.Null(Bul("Canvas1"));
        Assert.Null(Bul("Canvas2"));
        Assert.Null(Bul("Canvas3"));
        Assert.Null(Bul("Su(Clone)"));
        Assert.Null(Bul("Buhar(Clone)"));
    }

    [Fact]
    public void BilgiPanelleriKapanir()
    {
        Calistir("click Basla");

        // Canvas1 is expected to be hidden from Find after the first frame, although SahneKur
        // creates it active.
        Assert.Null(Bul("Canvas1"));

        // Buz(Clone) and then Su are both dragged onto Ocak before a single wait, so both changes
        // run during the same three seconds.
        Calistir("drag Su Sogutucu", "wait 3", "drag Buz(Clone) Ocak", "drag Su Ocak", "wait 3");

        Assert.NotNull(Bul("Canvas1"));
        Assert.NotNull(Bul("Canvas2"));
        Assert.NotNull(Bul("Canvas3"));

        Calistir("click Kapat1", "click Kapat2", "click Kapat3");

        Assert.Null(Bul("Canvas1"));
        Assert.Null(Bul("Canvas2"));
        Assert.Null(Bul("Canvas3"));
    }

    [Fact]
    public void MuzikDurupDevamEder()
    {
        Calistir("click Basla", "click Muzik");

        Assert.False(Caliyor("OyunMuzik"));
        Assert.Equal("simgeKapali", Bul("Muzik").GetComponent<Image>().sprite.name);

        Calistir("click Muzik");

        Assert.True(Caliyor("OyunMuzik"));
        Assert.Equal("simgeAcik", Bul("Muzik").GetComponent<Image>().sprite.name);
    }

    [Fact]
    public void MenuAcilipKapanirVeAnaMenuyeDoner()
    {
        Calistir("click Basla");

        // Menu is also created active, yet it is expected to be hidden once the game scene is up.
        Assert.Null(Bul("Menu"));

        Calistir("click MenuButon");

        Assert.NotNull(Bul("Menu"));

        Calistir("click MenuButon");

        Assert.Null(Bul("Menu"));

        Calistir("click AnaMenuButon");

        Assert.Equal("mainmenu", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void SifirlaSahneyiYenidenKurar()
    {
        // Sifirla is clicked right after Su is dragged onto Ocak; the wait checks that nothing
        // from before survives into the rebuilt scene.
        Calistir("click Basla", "drag Su Sogutucu", "wait 3", "drag Su Ocak", "click Sifirla", "wait 3");

        Assert.Equal("SampleScene", SceneManager.GetActiveScene().name);
        Assert.Null(Bul("Buz(Clone)"));
        Assert.Null(Bul("Canvas3"));
        // (0, -3) is where SahneKur places Su.
        Assert.Equal("(0.00, -3.00, 0.00)", Konum("Su"));
        Assert.Equal("(1.00, 1.00, 1.00)", Olcek("Su"));
    }
}
