// Sustituto del motor Unity: solo lo que usan los scripts de src/ y lo que necesita el arranque.
using System.Reflection;

namespace UnityEngine
{
    public record struct Vector3(float x, float y, float z);

    public record struct Quaternion(Vector3 eulerAngles)
    {
        /// <summary>
        /// Unity's Quaternion.Euler normalizes the angles, so eulerAngles.z reads 330 for -30; this
        /// stub keeps the angle exactly as given.
        /// </summary>
        public static Quaternion Euler(Vector3 euler) => new(euler);
    }

    public class Transform { public Quaternion rotation; }

    public class MonoBehaviour
    {
        public Transform transform { get; internal set; }
        internal bool iniciado;
    }

    public class GameObject
    {
        // Los objetos de la escena cargada, en su orden
        public static readonly List<GameObject> Objetos = new();
        public string name;
        public bool activeSelf { get; private set; } = true;
        public Transform transform = new();
        internal readonly List<MonoBehaviour> componentes = new();

        public GameObject(string name)
        {
            this.name = name;
            Objetos.Add(this);
        }

        public GameObject gameObject => this;
        public void SetActive(bool value) => activeSelf = value;
        public static GameObject Find(string name) => Objetos.Find(o => o.activeSelf && o.name == name);

        public T AddComponent<T>() where T : MonoBehaviour, new()
        {
            var componente = new T { transform = transform };
            componentes.Add(componente);
            return componente;
        }
    }

    public static class Time
    {
        /// <summary>
        /// Fixed at 1/32 s, unlike Unity, where deltaTime is the measured length of the last frame.
        /// </summary>
        public static float deltaTime => 1f / 32;
    }

    public static class Application
    {
        public static event Action quitting;
        public static void Quit() => quitting?.Invoke();
    }

    // Un fotograma del motor, en el orden de Unity: Start, el clic y Update
    public static class Motor
    {
        public static void Fotograma(string clic = null)
        {
            foreach (var c in Activos().Where(c => !c.iniciado))
            {
                c.iniciado = true;
                Llamar(c, "Start");
            }
            foreach (var c in GameObject.Find(clic)?.componentes ?? []) Llamar(c, "OnMouseDown");
            foreach (var c in Activos().Where(c => c.iniciado)) Llamar(c, "Update");
        }

        static List<MonoBehaviour> Activos() =>
            GameObject.Objetos.Where(o => o.activeSelf).SelectMany(o => o.componentes).ToList();

        static void Llamar(MonoBehaviour c, string metodo) =>
            c.GetType().GetMethod(metodo, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(c, null);
    }
}

namespace UnityEngine.Video
{
    // Clip en blanco: solo su largo
    public class VideoPlayer : MonoBehaviour
    {
        public long frame, frameCount;
        bool reproduciendo;
        public event Action<VideoPlayer> loopPointReached;

        public void Play() => reproduciendo = true;
        public void Pause() => reproduciendo = false;

        void Update()
        {
            if (!reproduciendo || ++frame < frameCount) return;
            reproduciendo = false;
            frame = 0;
            loopPointReached?.Invoke(this);
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public record struct Scene(int buildIndex);

    public static class SceneManager
    {
        // Las escenas de la compilación, por índice: el código que crea sus objetos
        public static Action[] Escenas;
        static int activa;

        public static Scene GetActiveScene() => new(activa);

        /// <summary>
        /// Loads at once, unlike Unity, where LoadScene completes in the next frame.
        /// </summary>
        public static void LoadScene(int sceneBuildIndex)
        {
            GameObject.Objetos.Clear();
            activa = sceneBuildIndex;
            Escenas[sceneBuildIndex]();
        }
    }
}
