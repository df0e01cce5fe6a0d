// A plain stand-in for the Unity engine, not rebuilt here: what the scripts call, and the frame loop.
using System.Reflection;

namespace UnityEngine
{
public class Object
{
    public string name;
    internal float destroyAt = float.MaxValue;
    public static void Destroy(Object obj, float t = 0f) => obj.destroyAt = Math.Min(obj.destroyAt, Engine.time + t);
}

public class GameObject : Object
{
    /// <summary>
    /// Any string can be set as a tag here, while Unity throws for a tag that is not defined.
    /// </summary>
    public string tag = "Untagged";
    public int layer;
    /// <summary>
    /// A settable field here, while Unity's activeSelf is read-only and changes only through
    /// SetActive.
    /// </summary>
    public bool activeSelf = true;
    public readonly Transform transform;
    internal readonly List<Component> components = new();

    public GameObject(string name)
    {
        this.name = name;
        transform = AddComponent<Transform>();
        Engine.objects.Add(this);
    }

    public void SetActive(bool value) => activeSelf = value;
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    public T AddComponent<T>() where T : Component, new()
    {
        components.Add(new T { gameObject = this });
        return (T)components[^1];
    }
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public string tag => gameObject.tag;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component { }

public class Transform : Component
{
    public Vector3 position, eulerAngles;
    /// <summary>
    /// Angles are summed as given, so a turn of -5 about y reads -5 here, where Unity would report
    /// 355.
    /// </summary>
    public void Rotate(Vector3 eulers) => eulerAngles += eulers;
}

public enum ForceMode { VelocityChange }

public class Rigidbody : Component
{
    public Vector3 velocity;
    /// <summary>
    /// Bodies here get no gravity or collision response and move only by their velocity, where
    /// Unity's fall by default.
    /// </summary>
    public void AddForce(Vector3 force, ForceMode mode) => velocity += force;
}

public class Collider : Component
{
    public bool isTrigger;
    public Vector3 size = new(1, 1, 1);

    // How far p lies outside a box of this centre and size.
    internal float Gap(Vector3 p, Vector3 box) => new Vector3(Out(p.x - transform.position.x, box.x),
        Out(p.y - transform.position.y, box.y), Out(p.z - transform.position.z, box.z)).magnitude;

    static float Out(float d, float side) => Math.Max(0f, Math.Abs(d) - side / 2);
}

public class Collision { }

public class SerializeField : Attribute { }

public record struct LayerMask(int value);

public record struct Color(float r, float g, float b, float a);

public record struct Vector3(float x, float y, float z)
{
    public static readonly Vector3 up = new(0, 1, 0), down = new(0, -1, 0), left = new(-1, 0, 0), right = new(1, 0, 0);
    public float magnitude => MathF.Sqrt(x * x + y * y + z * z);
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator *(Vector3 a, float d) => new(a.x * d, a.y * d, a.z * d);
    public override string ToString() => FormattableString.Invariant($"({x:F2}, {y:F2}, {z:F2})");

    public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
    {
        var path = target + current * -1;
        return path.magnitude <= maxDistanceDelta ? target : current + path * (maxDistanceDelta / path.magnitude);
    }
}

public static class Mathf
{
    public static float Lerp(float a, float b, float t) => a + (b - a) * Math.Clamp(t, 0f, 1f);
}

public static class Time
{
    /// <summary>
    /// Fixed at 0.02 here, where Unity's changes every frame, so fifty frames always make one
    /// second.
    /// </summary>
    public static float deltaTime => 0.02f;
}

public static class Application
{
    public static void Quit() => Engine.quit = true;
}

public enum KeyCode { Escape, Space, A, D, UpArrow, DownArrow, RightArrow, LeftArrow, Mouse0 }

public static class Input
{
    internal static HashSet<KeyCode> held, before;
    public static bool GetKey(KeyCode key) => held.Contains(key);
    public static bool GetKeyDown(KeyCode key) => GetKey(key) && !before.Contains(key);
    public static bool GetKeyUp(KeyCode key) => !GetKey(key) && before.Contains(key);
    public static bool GetMouseButton(int button) => GetKey(KeyCode.Mouse0 + button);

    /// <summary>
    /// Jumps straight to -1, 0 or 1 without Unity's smoothing, and any axis but Horizontal throws.
    /// </summary>
    public static float GetAxis(string axisName) => axisName != "Horizontal" ? throw new ArgumentException(axisName)
        : (GetKey(KeyCode.RightArrow) || GetKey(KeyCode.D) ? 1 : 0) - (GetKey(KeyCode.LeftArrow) || GetKey(KeyCode.A) ? 1 : 0);
}

public static class Physics
{
    public static Collider[] OverlapSphere(Vector3 position, float radius, LayerMask layerMask) => Engine.Active<Collider>()
        .Where(c => (layerMask.value >> c.gameObject.layer & 1) == 1 && c.Gap(position, c.size) <= radius).ToArray();
}

// The engine's part, driven by the host.
public static class Engine
{
    public static readonly List<GameObject> objects = new();
    public static bool quit;
    internal static int scene, nextScene, frames;
    internal static float time => frames * Time.deltaTime;
    static Action<int> build;
    static HashSet<(Collider, Collider)> contacts;

    public static void Start(Action<int> buildScene, int index = 0)
    {
        (build, scene, nextScene, contacts, frames, Input.held) = (buildScene, index, -1, new(), 0, new());
        objects.Clear();
        build(index);
        objects.ForEach(g => Send(g, "Start"));
    }

    public static void Frame(IEnumerable<KeyCode> keys)
    {
        (Input.before, Input.held) = (Input.held, new(keys));
        objects.ForEach(g => Send(g, "FixedUpdate"));
        foreach (var body in Active<Rigidbody>())
            body.transform.position += body.velocity * Time.deltaTime;
        var colliders = Active<Collider>().ToList();
        var touching = colliders.SelectMany(a => colliders.Where(b => a != b && a.Gap(b.transform.position, a.size + b.size) == 0)
            .Select(b => (a, b))).ToHashSet();
        foreach (var (a, b) in touching.Union(contacts))
            Send(a.gameObject, (a.isTrigger || b.isTrigger ? "OnTrigger" : "OnCollision")
                + (!touching.Contains((a, b)) ? "Exit" : contacts.Contains((a, b)) ? "Stay" : "Enter"), a.isTrigger || b.isTrigger ? b : new Collision());
        contacts = touching;
        objects.ForEach(g => Send(g, "Update"));
        frames++;
        objects.RemoveAll(g => g.destroyAt <= time);
        objects.ForEach(g => g.components.RemoveAll(c => c.destroyAt <= time));
        if (nextScene >= 0)
            Start(build, nextScene);
    }

    internal static IEnumerable<T> Active<T>() => objects.Where(g => g.activeSelf).SelectMany(g => g.components.OfType<T>());

    // A message calls the scripts' methods of that name.
    static void Send(GameObject g, string message, params object[] args)
    {
        foreach (var script in g.components.OfType<MonoBehaviour>())
            if (g.activeSelf)
                script.GetType().GetRuntimeMethods().FirstOrDefault(m => m.Name == message)?.Invoke(script, args);
    }
}
}

namespace UnityEngine.UI
{
public class Image : Component
{
    public Color color;
}
}

namespace UnityEngine.SceneManagement
{
public record struct Scene(int buildIndex);

public static class SceneManager
{
    public static void LoadScene(int sceneBuildIndex) => Engine.nextScene = sceneBuildIndex;
    public static Scene GetActiveScene() => new(Engine.scene);
}
}
