// Stand-in for the Unity engine: what the scripts and the example call, and Engine: the scene and its frames.
using System.Reflection;

namespace UnityEngine;

public class SerializeField : Attribute { }

public struct Vector3
{
    public float x, y, z;
    public Vector3(float x, float y, float z = 0) => (this.x, this.y, this.z) = (x, y, z);
    public static Vector3 forward => new(0, 0, 1);
    public Vector3 normalized => this * (1 / MathF.Sqrt(x * x + y * y + z * z));
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator -(Vector3 a, Vector3 b) => a + b * -1;
    public static Vector3 operator *(Vector3 a, float f) => new(a.x * f, a.y * f, a.z * f);
}

public struct Quaternion
{
    /// <summary>
    /// Only a z rotation in degrees is kept, unlike Unity's Quaternion, which holds a full 3D
    /// rotation.
    /// </summary>
    public float angle;
    public static Quaternion Euler(float x, float y, float z) => new() { angle = z };
    public static Quaternion AngleAxis(float angle, Vector3 axis) => new() { angle = angle * axis.z };
}

public static class Mathf
{
    public const float Rad2Deg = 180 / MathF.PI;
    public static float Atan2(float y, float x) => MathF.Atan2(y, x);
    public static float Clamp(float value, float min, float max) => Math.Clamp(value, min, max);
}

/// <summary>
/// This is fixed at 0.02 s, while Unity's deltaTime is the measured time of the last frame.
/// </summary>
public static class Time { public const float deltaTime = 0.02f; }

public static class Debug { public static void Log(object message) => Console.Error.WriteLine(message); }

public static class Input
{
    public static float horizontal;
    public static bool held, up;
    public static Vector3 mousePosition;
    /// <summary>
    /// The axis and button arguments are ignored; the values returned are the ones Engine.Frame
    /// set.
    /// </summary>
    public static float GetAxis(string axis) => horizontal;
    public static bool GetMouseButton(int button) => held;
    public static bool GetMouseButtonUp(int button) => up;
}

public class Object
{
    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
    {
        var copy = new GameObject(original.name) { tag = original.tag };
        (copy.transform.localPosition, copy.transform.rotation) = (position, rotation);
        // Only components are shallow-copied, while Unity also clones the child objects.
        copy.components = original.components.Select(c => { var clone = (Component)c.MemberwiseClone(); clone.gameObject = copy; return clone; }).ToList();
        return copy;
    }

    public static void Destroy(GameObject obj) => Engine.scene.Remove(obj);
}

public class GameObject : Object
{
    public string name, tag;
    public Transform transform;
    public List<Component> components = new();

    public GameObject(string name)
    {
        (this.name, transform) = (name, new Transform { gameObject = this });
        Engine.scene.Add(this);
    }

    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T { gameObject = this };
        components.Add(component);
        return component;
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    public bool CompareTag(string tag) => this.tag == tag;
    public static GameObject Find(string name) => Engine.scene.Find(g => g.name == name);

    public void SendMessage(string name, params object[] args) =>
        components.ForEach(c => c.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance)?.Invoke(c, args));
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component { }

public class Transform : Component
{
    public Transform parent;
    public Vector3 localPosition;
    public Quaternion rotation;
    public Vector3 position => (parent?.position ?? default) + localPosition;
    public Vector3 right => new(MathF.Cos(rotation.angle / Mathf.Rad2Deg), MathF.Sin(rotation.angle / Mathf.Rad2Deg));
    public Transform GetChild(int index) => Engine.scene.Where(g => g.transform.parent == this).ElementAt(index).transform;
    public void Translate(Vector3 translation) => localPosition += translation;
}

public class Camera
{
    public static Camera main = new();
    public Vector3 ScreenToWorldPoint(Vector3 position) => position;
}

public class Rigidbody2D : Component { public Vector3 velocity; }

public class BoxCollider2D : Component { public Vector3 size; }

public class Collision2D { public GameObject gameObject; }

public static class Engine
{
    public static List<GameObject> scene = new();
    static HashSet<GameObject> started = new();
    static List<T> All<T>() => scene.SelectMany(g => g.components.OfType<T>()).ToList();
    static void Send(string message) => scene.ToList().ForEach(g => g.SendMessage(message));

    public static void Frame(float horizontal, Vector3 mouse, bool button)
    {
        (Input.horizontal, Input.mousePosition, Input.up, Input.held) = (horizontal, mouse, Input.held && !button, button);
        foreach (var g in scene.ToList()) if (started.Add(g)) g.SendMessage("Start");
        Send("FixedUpdate");
        foreach (var body in All<Rigidbody2D>())
        {
            body.velocity.y -= 9.81f * Time.deltaTime;
            body.transform.localPosition += body.velocity * Time.deltaTime;
            foreach (var box in All<BoxCollider2D>())
            {
                var d = body.transform.position - box.transform.position;
                // This is sent on every frame of overlap, unlike Unity, which sends it once when
                // contact begins.
                if (Math.Abs(d.x) <= box.size.x / 2 && Math.Abs(d.y) <= box.size.y / 2) body.gameObject.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = box.gameObject });
            }
        }
        Send("Update");
    }
}
