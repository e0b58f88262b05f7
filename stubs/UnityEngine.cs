// A plain stand-in for the Unity engine: only the members that src/ and example/ call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public record struct Vector2(float x, float y)
    {
        public static Vector2 operator +(Vector2 a, Vector2 b) => new(a.x + b.x, a.y + b.y);
        public static Vector2 operator *(Vector2 a, float d) => new(a.x * d, a.y * d);
        public static implicit operator Vector3(Vector2 v) => new(v.x, v.y, 0);
        public static implicit operator Vector2(Vector3 v) => new(v.x, v.y);
    }
    public record struct Vector3(float x, float y, float z);
    public record struct Vector3Int(int x, int y, int z)
    {
        public static Vector3Int operator +(Vector3Int a, Vector3Int b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    }
    public struct Quaternion { public static Quaternion identity; }
    public enum KeyCode { Space, A, D, S, W }
    public static class Input
    {
        public static HashSet<KeyCode> Held = new(), Before = new();
        public static bool GetKeyDown(KeyCode key) => Held.Except(Before).Contains(key);
        public static float GetAxisRaw(string axis) => axis == "Horizontal" ? Axis(KeyCode.D, KeyCode.A) : Axis(KeyCode.W, KeyCode.S);
        static float Axis(KeyCode plus, KeyCode minus) => (Held.Contains(plus) ? 1 : 0) - (Held.Contains(minus) ? 1 : 0);
    }
    /// <summary>
    /// Both steps are fixed at 0.02 here; in Unity, deltaTime is the measured length of each frame.
    /// </summary>
    public static class Time { public const float deltaTime = 0.02f, fixedDeltaTime = 0.02f; }
    public static class Random { public static int Range(int min, int max) => System.Random.Shared.Next(min, max); }
    public static class Application
    {
        public static event Action quitting;
        public static void Quit() => quitting?.Invoke();
    }

    public class Object
    {
        public string name;
        internal static List<GameObject> Scene = new();
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation) {
            var copy = new GameObject(original.name + "(Clone)") { tag = original.tag, transform = { position = position } };
            foreach (var component in original.components) copy.Attach((Component)component.MemberwiseClone());
            return copy;
        }
        /// <summary>
        /// Removal is immediate here; Unity destroys the object only after the current Update loop.
        /// </summary>
        public static void Destroy(GameObject obj) => Scene.Remove(obj);
        public static T FindObjectOfType<T>() => Scene.SelectMany(o => o.components).OfType<T>().FirstOrDefault();
    }
    public class GameObject : Object
    {
        public string tag;
        public Transform transform = new();
        internal List<Component> components = new();
        public GameObject(string name) { this.name = name; Scene.Add(this); }
        internal T Attach<T>(T component) where T : Component {
            component.gameObject = this;
            component.name = name;
            components.Add(component);
            return component;
        }
        public T AddComponent<T>() where T : Component, new() => Attach(new T());
        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public static GameObject Find(string name) => Scene.Find(o => o.name == name);
        /// <summary>
        /// A missing receiver is ignored here, whereas Unity's default SendMessage logs an error
        /// when no component has the method.
        /// </summary>
        public void SendMessage(string methodName, object value = null) {
            foreach (var behaviour in components.OfType<MonoBehaviour>()) {
                var method = behaviour.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                method?.Invoke(behaviour, method.GetParameters().Length == 0 ? null : new[] { value });
            }
        }
    }
    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }
    public class MonoBehaviour : Component { }
    public class Transform { public Vector3 position; }
    public class Rigidbody2D : Component
    {
        public Vector2 position => transform.position;
        public void MovePosition(Vector2 position) => transform.position = position;
    }
    public class Animator : Component { public void Play(string stateName) { } }
    public class Collision2D
    {
        public GameObject gameObject;
        public Rigidbody2D rigidbody => gameObject.GetComponent<Rigidbody2D>();
    }
}

namespace UnityEngine.Tilemaps
{
    public class Tile : Object { }
    public class Tilemap : Component
    {
        readonly Dictionary<Vector3Int, Tile> tiles = new();
        public Vector3Int WorldToCell(Vector3 position) => new((int)MathF.Floor(position.x), (int)MathF.Floor(position.y), 0);
        public Vector3 GetCellCenterWorld(Vector3Int cell) => new(cell.x + 0.5f, cell.y + 0.5f, 0);
        public T GetTile<T>(Vector3Int cell) where T : Tile => tiles.GetValueOrDefault(cell) as T;
        public void SetTile(Vector3Int cell, Tile tile) => tiles[cell] = tile;
    }
}

namespace UnityEngine.SceneManagement
{
    public record Scene(string name) { public GameObject[] GetRootGameObjects() => Object.Scene.ToArray(); }
    public static class SceneManager
    {
        static Scene active = new("");
        public static Scene GetActiveScene() => active;
        /// <summary>
        /// Loading is immediate here and clears every object; Unity finishes LoadScene in the next
        /// frame.
        /// </summary>
        public static void LoadScene(string sceneName) { Object.Scene.Clear(); active = new(sceneName); }
    }
}
