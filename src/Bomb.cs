using UnityEngine;

/// <summary>
/// A bomb carried by a piece, as its child: its type, its score value and its coloured sparkle.
/// </summary>
public class Bomb : MonoBehaviour
{
    [SerializeField] private ParticleSystem bombSparkleColor;
    BombType bombType;
    int scoreValue;
    public BombType BombType { get { return bombType; } }
    public int ScoreValue { get { return scoreValue; } }
    public void Init(BombType bombType, int scoreValue, Color sparkleColor)
    {
        this.bombType = bombType;
        this.scoreValue = scoreValue;
        bombSparkleColor.startColor = sparkleColor;
    }
}
