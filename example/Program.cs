// Plays the Unity engine's part for the scripts in src/.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Tilemaps;

public static class Program
{
    // '#' wall, '+' breakable, 'M' Monkey, 'D' doors; top left cell (-3, 1).
    public static string[] Level = { "#######", "#+#M.D#", "#+.++.#", "#######" };
    static Tile wall = new(), breakable = new();
    static Tilemap map;

    public static void Main() {
        // Any Application.Quit call then ends the process with exit code 0.
        Application.quitting += () => Environment.Exit(0);
        Choose(Console.ReadLine());
        string level = Scene(), line;
        Console.WriteLine(Show());
        while (Scene() == level && (line = Console.ReadLine()) != null) {
            var words = line.Split(' ');
            // All words but the last name held keys: "D Space 5" holds D and Space for 5 frames,
            // "3" holds nothing, and an unknown key name makes Enum.Parse throw.
            Input.Held = new(words.SkipLast(1).Select(Enum.Parse<KeyCode>));
            // Frames stop as soon as the scene changes, so no frames run after the level ends.
            for (int i = int.Parse(words[^1]); i > 0 && Scene() == level; i--) Frame();
            Console.WriteLine(Scene() == level ? Show() : Scene());
        }
    }

    public static void Choose(string button) {
        var bomb = new GameObject("Bomb");
        bomb.AddComponent<Bomb>();
        var key = new GameObject("Key") { tag = "simple-key-gold" };
        key.AddComponent<Key>();
        var explosion = new GameObject("Explosion");
        var menu = new GameObject("Menu").AddComponent<MainMenu>();
        if (button != "Start") { menu.QuitGame(); return; }
        menu.StartGame();
        map = new GameObject("Level").AddComponent<Tilemap>();
        var destroyer = map.gameObject.AddComponent<MapDestroyer>();
        destroyer.TileMap = map; destroyer.WallTile = wall; destroyer.DestructableTile = breakable; destroyer.ExplosionPrefab = explosion;
        var spawnKey = map.gameObject.AddComponent<SpawnKey>();
        spawnKey.Tile = map; spawnKey.DestructableTile = breakable; spawnKey.KeyPrefab = key;
        foreach (var (cell, mark) in Cells()) {
            // Cells other than '#' and '+' get a null tile, so only those two block movement in
            // Frame.
            map.SetTile(cell, mark == '#' ? wall : mark == '+' ? breakable : null);
            var at = map.GetCellCenterWorld(cell);
            if (mark == 'M') {
                var monkey = new GameObject("Monkey") { transform = { position = at } };
                var body = monkey.AddComponent<Rigidbody2D>();
                monkey.AddComponent<PlayerMovement>().Rigidbody = body;
                var spawner = monkey.AddComponent<BombSpawner>();
                spawner.Tile = map; spawner.BombPrefab = bomb; spawner.Monkey = body;
                monkey.AddComponent<MonkeyCollision>();
            }
            if (mark == 'D') {
                var door = new GameObject("open-wood-door") { transform = { position = at } };
                door.AddComponent<Animator>();
                door.AddComponent<Doors>();
                new GameObject("Doors_closed") { transform = { position = at } };
            }
        }
        Send("Start");
    }

    public static void Frame() {
        Send("Update");
        // Recording the keys after Update makes GetKeyDown in the next frame report only keys that
        // were not held in this one.
        Input.Before = Input.Held;
        var monkey = GameObject.Find("Monkey");
        var from = monkey.transform.position;
        Send("FixedUpdate");
        var cell = map.WorldToCell(monkey.transform.position);
        var there = Array.FindAll(At(cell), o => o != monkey);
        // A tile or closed door in the new cell undoes the move: going from x 0.02 by -0.06 gives
        // -0.04, which is wall cell (-1, 0), so x returns to 0.02. Collisions are sent only on
        // entering a different cell, once to each side.
        if (map.GetTile<Tile>(cell) != null || there.Any(o => o.name == "Doors_closed")) monkey.transform.position = from;
        else if (cell != map.WorldToCell(from))
            foreach (var o in there) {
                monkey.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = o });
                o.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = monkey });
            }
    }

    /// <summary>
    /// A cell with a tile shows its Level mark; otherwise it shows the first letter of the last
    /// object in the cell, or '.' when the cell is empty.
    /// </summary>
    public static string Show() => string.Join("\n", Cells().Chunk(Level[0].Length).Select(row => string.Concat(row.Select(c =>
        map.GetTile<Tile>(c.cell) != null ? c.mark : At(c.cell).LastOrDefault()?.name[0] ?? '.'))));

    static (Vector3Int cell, char mark)[] Cells() =>
        Level.SelectMany((text, row) => text.Select((mark, column) => (new Vector3Int(column - 3, 1 - row, 0), mark))).ToArray();
    static GameObject[] Objects() => SceneManager.GetActiveScene().GetRootGameObjects();
    /// <summary>
    /// The Level object is left out because its position at the origin would otherwise place it in
    /// cell (0, 0).
    /// </summary>
    static GameObject[] At(Vector3Int cell) => Array.FindAll(Objects(), o => o != map.gameObject && map.WorldToCell(o.transform.position) == cell);
    /// <summary>
    /// Objects() is read once, so objects created while the message runs get it only on the next
    /// call.
    /// </summary>
    static void Send(string message) => Array.ForEach(Objects(), o => o.SendMessage(message));
    static string Scene() => SceneManager.GetActiveScene().name;
}
