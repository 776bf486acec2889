/*
 * A static game-over flag, set by GameOver, that ends the main loop.
 */
using UnityEngine;

public class LevelGenerator : MonoBehaviour
{
    public static bool gameOver;

    public static void GameOver()
    {
        gameOver = true;
    }
}
