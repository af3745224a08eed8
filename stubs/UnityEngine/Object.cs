// Unity motorunun yerine duran sade taklit: grafik ve ses yok.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }

        public override string ToString()
        {
            return name + " (" + GetType().FullName + ")";
        }

        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            // The clone here is always active; in Unity, a clone of an inactive object stays
            // inactive. Components are shallow copies whose references are not remapped, while
            // Unity points references inside the copied hierarchy at the copy.
            var kopya = new GameObject(original.name + "(Clone)") { tag = original.tag };
            kopya.transform.position = position;
            kopya.transform.localScale = original.transform.localScale;
            foreach (var bilesen in original.bilesenler)
            {
                var yeni = (Component)bilesen.MemberwiseClone();
                yeni.gameObject = kopya;
                if (yeni is MonoBehaviour davranis)
                {
                    davranis.basladi = false;
                    davranis.rutinler = new List<IEnumerator>();
                }
                kopya.bilesenler.Add(yeni);
            }
            return kopya;
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> bilesenler = new List<Component>();
        public string tag = "Untagged";
        public Transform transform { get; } = new Transform();
        public bool activeSelf { get; private set; } = true;

        public GameObject(string name)
        {
            this.name = name;
            SceneManager.GetActiveScene().nesneler.Add(this);
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var bilesen = new T { gameObject = this };
            bilesenler.Add(bilesen);
            return bilesen;
        }

        public T GetComponent<T>()
        {
            return bilesenler.OfType<T>().FirstOrDefault();
        }

        public static GameObject Find(string name)
        {
            return SceneManager.GetActiveScene().nesneler.FirstOrDefault(n => n.activeSelf && n.name == name);
        }

        public void SendMessage(string methodName, object value = null)
        {
            // A method missing on every component is skipped silently here; Unity's SendMessage by
            // default logs an error when nothing receives it.
            foreach (var bilesen in bilesenler.ToArray())
            {
                bilesen.Cagir(methodName, value);
            }
        }
    }

    public class Transform
    {
        public Vector3 position;
        public Vector3 localScale = Vector3.one;
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        public bool CompareTag(string tag)
        {
            return gameObject.tag == tag;
        }

        internal void Cagir(string ad, object deger = null)
        {
            var metot = GetType().GetMethod(ad, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            metot?.Invoke(this, metot.GetParameters().Length == 0 ? null : new[] { deger });
        }
    }

    public class Behaviour : Component
    {
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool basladi;
        internal List<IEnumerator> rutinler = new List<IEnumerator>();

        public void StartCoroutine(IEnumerator routine)
        {
            if (routine.MoveNext())
            {
                rutinler.Add(routine);
            }
        }

        // Sahibin (örnek programın) bir kare çalıştırması: Start, Update, sonra eşyordamlar
        public static void RunFrame()
        {
            foreach (var davranis in Etkinler().Where(d => !d.basladi))
            {
                davranis.basladi = true;
                davranis.Cagir("Start");
            }
            foreach (var davranis in Etkinler())
            {
                davranis.Cagir("Update");
            }
            foreach (var davranis in Etkinler())
            {
                foreach (var rutin in davranis.rutinler.ToArray())
                {
                    if (!rutin.MoveNext())
                    {
                        davranis.rutinler.Remove(rutin);
                    }
                }
            }
        }

        static MonoBehaviour[] Etkinler()
        {
            return SceneManager.GetActiveScene().nesneler.Where(n => n.activeSelf)
                .SelectMany(n => n.bilesenler.OfType<MonoBehaviour>()).ToArray();
        }
    }
}
