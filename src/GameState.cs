/*
 * Names four game states as an enum and holds no logic.
 */
using UnityEngine;

public enum GameState
{
    InGame,
    PouseGame,
    GameOver,
    InCotScene,
}
