using UnityEngine;

/// <summary>
/// Switches two neighbouring pieces; switchSpeed is the seconds that a switch takes.
/// </summary>
public class PieceSwitcher : MonoBehaviour
{
    [SerializeField] private float switchSpeed = 0.3f;
}
