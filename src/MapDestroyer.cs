/*
 * Turns a bomb's position into a plus-shaped blast: the centre cell and up to two cells in each of
 * four directions. ExplodeCell's result decides whether the blast reaches the second cell.
 */
using UnityEngine;
using UnityEngine.Tilemaps;

public class MapDestroyer : MonoBehaviour
{
    public Tilemap TileMap;
    public Tile WallTile;
    public Tile DestructableTile;
    public GameObject ExplosionPrefab;
    
    public GameObject Player;
    
    public void Explode(Vector2 worldPos) {
        Vector3Int middleCell = TileMap.WorldToCell(worldPos);

        ExplodeCell(middleCell);

        // The second cell is tried only if the first is not a wall; with centre (3,4) and a wall
        // at (4,4), (5,4) is untouched.
        if (ExplodeCell(middleCell + new Vector3Int(1,0,0))) {
            ExplodeCell(middleCell + new Vector3Int(2,0,0));
        }

        if (ExplodeCell(middleCell + new Vector3Int(0,1,0))) {
            ExplodeCell(middleCell + new Vector3Int(0,2,0));
        }

        if (ExplodeCell(middleCell + new Vector3Int(-1,0,0))) {
            ExplodeCell(middleCell + new Vector3Int(-2,0,0));
        }

        if (ExplodeCell(middleCell + new Vector3Int(0,-1,0))) {
            ExplodeCell(middleCell + new Vector3Int(0,-2,0));
        }
    }

    private bool ExplodeCell(Vector3Int cell) {
        Tile tile = TileMap.GetTile<Tile>(cell);
        Vector3 flooredWorldPos = TileMap.GetCellCenterWorld(cell);

        // Walls stop the blast: no effect spawns and false halts that direction.
        if (tile == WallTile) { return false; }
        if (tile == DestructableTile) {
            TileMap.SetTile(cell, null);
        }
        Instantiate(ExplosionPrefab, flooredWorldPos, Quaternion.identity);
        // Empty and destructible cells both return true, so the blast continues past a cleared
        // tile.
        return true;     
    }	     
}
