using UnityEngine;

/// <summary>
/// Runs the game's levels; ABSettings gives one for each config id.
/// </summary>
public class GameManager : MonoBehaviour
{
}
