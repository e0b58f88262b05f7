/*
 * Plays the sample level through Program's Choose, Frame and Show, and checks the text board,
 * object positions and scene name. Hold sets the held keys, runs the given number of frames and
 * returns the board.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The engine's state is static: keep the tests in one class.
public class GameTests
{
    static Transform Get(string name) => GameObject.Find(name).transform;
    static string Hold(int frames, params KeyCode[] keys) {
        Input.Held = new(keys);
        while (frames-- > 0) Program.Frame();
        return Program.Show();
    }

    [Fact]
    public void MenuStartsAndQuits() {
        Program.Choose("Start");
        Assert.Equal("#######\n#+#M.D#\n#+.++.#\n#######", Program.Show());
        bool quit = false;
        Application.quitting += () => quit = true;
        Program.Choose("Quit");
        Assert.True(quit);
    }

    [Fact]
    public void MonkeyWalksUntilAWall() {
        Program.Choose("Start");
        Hold(1, KeyCode.D);
        // One frame of D moves the monkey from the cell centre 0.5 to 0.56.
        Assert.Equal(0.56f, Get("Monkey").position.x, 4);
        Hold(30, KeyCode.A);
        // Walking left stops before x drops below 0, because cell (-1, 0) is a wall and Frame
        // undoes such moves.
        Assert.InRange(Get("Monkey").position.x, 0f, 0.06f);
    }

    [Fact]
    public void BombBreaksTilesInReach() {
        Program.Choose("Start");
        Hold(2, KeyCode.Space);
        Assert.Equal(new Vector3(0.5f, 0.5f, 0), Get("Bomb(Clone)").position);
        Assert.Equal("#######\n#+#EEE#\n#+.E+.#\n#######", Hold(100));
        Assert.Null(GameObject.Find("Bomb(Clone)"));
    }

    [Fact]
    public void HiddenKeyOpensTheExit() {
        Program.Choose("Start");
        var key = Get("Key(Clone)");
        var map = Object.FindObjectOfType<MapDestroyer>().TileMap;
        var cell = map.WorldToCell(key.position);
        Assert.Equal(map.GetCellCenterWorld(cell), key.position);
        // Cell (x, y) maps back to Level row 1 - y, column x + 3.
        Assert.Equal('+', Program.Level[1 - cell.y][cell.x + 3]);
        key.position = new Vector3(1.5f, 0.5f, 0);
        Assert.Equal("#######\n#+#.Mo#\n#+.++.#\n#######", Hold(17, KeyCode.D));
        Hold(9, KeyCode.D);
        Assert.Equal("Game Over", SceneManager.GetActiveScene().name);
    }
}
