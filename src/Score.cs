/*
 * A static running score that Add increases by the given points, across scenes.
 */
using UnityEngine;

public class Score : MonoBehaviour
{
    public static int score;

    public static void Add(int points)
    {
        score += points;
    }
}
