// Unity motorunun yerine duran sade taklit: grafik ve ses yok.
using System;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    // Sabit boyutlu bir ekranda tek bir dik izdüşümlü görüntü; z, kameradan uzaklıktır
    public class Camera : Behaviour
    {
        const float genislik = 1920, yukseklik = 1080, birimPiksel = 108;

        public static Camera main => SceneManager.GetActiveScene().nesneler
            .FirstOrDefault(n => n.activeSelf && n.tag == "MainCamera")?.GetComponent<Camera>();

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            var fark = position - transform.position;
            return new Vector3(fark.x * birimPiksel + genislik / 2, fark.y * birimPiksel + yukseklik / 2, fark.z);
        }

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            var fark = new Vector3((position.x - genislik / 2) / birimPiksel, (position.y - yukseklik / 2) / birimPiksel, position.z);
            return transform.position + fark;
        }

        public Vector3 ViewportToWorldPoint(Vector3 position)
        {
            return ScreenToWorldPoint(new Vector3(position.x * genislik, position.y * yukseklik, position.z));
        }
    }

    public static class Input
    {
        /// <summary>
        /// A settable field here, written by Oyun.Komut; in Unity, Input.mousePosition is a
        /// read-only property fed by the real pointer.
        /// </summary>
        public static Vector3 mousePosition;
    }

    public static class Time
    {
        /// <summary>
        /// Fixed at 0.02 here; in Unity, deltaTime is the measured length of the last frame.
        /// </summary>
        public const float deltaTime = 0.02f;
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class Application
    {
        public static event Action quitting;

        public static void Quit()
        {
            quitting?.Invoke();
        }
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
        }

        public void Stop()
        {
            isPlaying = false;
        }

        public void Pause()
        {
            isPlaying = false;
        }
    }

    public class Canvas : Behaviour
    {
    }

    public class Collider2D : Behaviour
    {
    }

    public class Sprite : Object
    {
    }

    public class Texture2D : Object
    {
    }

    public class ScriptableObject : Object
    {
    }
}
