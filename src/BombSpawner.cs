/*
 * On each Space press, spawns a bomb at the centre of the tilemap cell under the Monkey body, so
 * bombs always snap to the grid.
 */
using UnityEngine;
using UnityEngine.Tilemaps;

public class BombSpawner : MonoBehaviour
{
    public Tilemap Tile;
    public GameObject BombPrefab;
    public Rigidbody2D Monkey;
    private void Update() {
        if (Input.GetKeyDown(KeyCode.Space)) {
            Vector2 characterPosition = Monkey.position;
            Vector3Int cellPosition = Tile.WorldToCell(characterPosition);
            Vector3 flooredWorldPosition = Tile.GetCellCenterWorld(cellPosition);
            Instantiate(BombPrefab, flooredWorldPosition, Quaternion.identity);
        }
    }
}
