using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Draggable water: a SogutucuTag trigger shrinks it into ice, and an OcakTag trigger shrinks it
/// into steam.
/// </summary>
public class Su : MonoBehaviour
{
    private Vector3 farkKonum;
    public GameObject buzPrefab;
    public GameObject suPrefab;
    public Canvas canvas1;
    public Canvas canvas3;
    public GameObject buharPrefab;
    public Vector3 baslangicPozisyonu;
    private Vector3 baslangicOlcek;
    public float dönüşümSüresi = 2f;
    private bool sürükleniyor = false;
    public AudioSource kaynamaSesi;
    public AudioSource sogutucuSesi;

    // Start is called before the first frame update
    void Start()
    {
        // Captured once here; both conversions restore the object to this position and scale
        // afterwards.
        baslangicPozisyonu = transform.position;
        baslangicOlcek = transform.localScale;
        // The sounds play only during a conversion, which starts and stops them.
        sogutucuSesi.Stop();
        kaynamaSesi.Stop();
    }

     private void OnMouseDown()
    {
        sürükleniyor = true;
        // Keeping the grab offset stops the object from snapping its centre to the cursor.
        farkKonum = transform.position - GetMouseWorldPosition();
    }

    private void OnMouseUp()
    {
        sürükleniyor = false;
    }

    private Vector3 GetMouseWorldPosition()
    {
        Vector3 fareKonum = Input.mousePosition;
        // The mouse position has no depth; using the object's screen depth keeps the converted
        // point on the object's plane.
        fareKonum.z = Camera.main.WorldToScreenPoint(transform.position).z;
        return Camera.main.ScreenToWorldPoint(fareKonum);
    }


    // Update is called once per frame
    void Update()
    {
       if (sürükleniyor)
        {
            // Sürükleme işlemi için ekran pozisyonunu dünya koordinatlarına çevir
            transform.position = GetMouseWorldPosition() + farkKonum;
        }
    }
    

    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.CompareTag("SogutucuTag"))
        {
            if (buzPrefab != null)
            {
                // Eğer Su objesi varsa, objeyi yavaşça küçült
                StartCoroutine(BuzDönüşümAnimasyonu());
            }
        }
        if (other.CompareTag("OcakTag"))
        {
            if (buharPrefab != null)
            {
                // Eğer Su objesi varsa, objeyi yavaşça küçült
                StartCoroutine(BuharDönüşümAnimasyonu());
            }
        }
    }
   


    IEnumerator BuzDönüşümAnimasyonu()
    {
        
        float geçenZaman = 0f;
        Vector3 başlangıçScale = transform.localScale;
        sogutucuSesi.Play();
        // Example: with dönüşümSüresi 2, the scale is half the start after 1 second. At zero or
        // below, the loop is skipped.
        while (geçenZaman < dönüşümSüresi)
        {
            // Objenin boyutlarını yavaşça küçült
            float büyümeOranı = geçenZaman / dönüşümSüresi;
            transform.localScale = Vector3.Lerp(başlangıçScale, Vector3.zero, büyümeOranı);

            // Süreyi güncelle
            geçenZaman += Time.deltaTime;

            yield return null; // Bir sonraki frame'e kadar beklet
        }
        
        sogutucuSesi.Stop();

        

        // Canvas1'i etkinleştir
        canvas1.gameObject.SetActive(true);

        // Buz prefabını ortada oluştur
        Vector3 ortaPozisyon = Camera.main.ViewportToWorldPoint(new Vector3(0.5f, 0.5f, 10f));
        // Viewport (0.5, 0.5) is the screen centre, and 10 is the distance in front of the camera.
        Instantiate(buzPrefab, ortaPozisyon, Quaternion.identity);

        // Restoring position and scale lets the same water object be converted again.
        transform.position = baslangicPozisyonu; // Objeyi başlangıç konumuna döndür
        transform.localScale = baslangicOlcek; // Objenin ölçeklerini sıfırla
    }

        IEnumerator BuharDönüşümAnimasyonu()
    {
        
        float geçenZaman = 0f;
        Vector3 başlangıçScale = transform.localScale;
        kaynamaSesi.Play();
        while (geçenZaman < dönüşümSüresi)
        {
            // Objenin boyutlarını yavaşça küçült
            float büyümeOranı = geçenZaman / dönüşümSüresi;
            transform.localScale = Vector3.Lerp(başlangıçScale, Vector3.zero, büyümeOranı);

            // Süreyi güncelle
            geçenZaman += Time.deltaTime;

            yield return null; // Bir sonraki frame'e kadar beklet
        }
        
        kaynamaSesi.Stop();
        // Canvas3'ü etkinleştir
        canvas3.gameObject.SetActive(true);

        // Buhar prefabını ortada oluştur
        Vector3 ortaPozisyon = Camera.main.ViewportToWorldPoint(new Vector3(0.5f, 0.5f, 10f));
        Instantiate(buharPrefab, ortaPozisyon, Quaternion.identity);

        transform.position = baslangicPozisyonu; // Objeyi başlangıç konumuna döndür
        transform.localScale = baslangicOlcek; // Objenin ölçeklerini sıfırla
    }
    }   
