/*
 * At start, places one key at the centre of a randomly chosen destructible tile.
 */
using UnityEngine;
using UnityEngine.Tilemaps;

public class SpawnKey : MonoBehaviour
{
    public GameObject KeyPrefab;
    public Tilemap Tile;
    public Tile DestructableTile;

     void Start() {
        Vector3 position = RandomBrownCell();
        Instantiate(KeyPrefab, position, Quaternion.identity);
    }

    private Vector3 RandomBrownCell() {
        // The integer Range excludes its maximum, so coordinates run from -6 to 5.
        Vector2 worldPos = new Vector2(Random.Range(-6, 6), Random.Range(-6, 6));
        Vector3Int cell = Tile.WorldToCell(worldPos);

        if (Tile.GetTile<Tile>(cell) == DestructableTile) {
            return Tile.GetCellCenterWorld(cell);
        }
        // Any other cell retries with a new random point until a destructible tile is hit.
        return RandomBrownCell();
    }
}
