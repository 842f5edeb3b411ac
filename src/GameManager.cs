using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Keeps the score and shows it in the Text of ScoreText under Gui.
/// </summary>
public class GameManager : MonoBehaviour
{
    int score;
    Text scoreText;
    void Awake()
    {
        scoreText = GameObject.Find("Gui").transform.Find("ScoreText").GetComponent<Text>();
        scoreText.text = score.ToString();
    }
    public void AddScore(int value)
    {
        score += value;
        scoreText.text = score.ToString();
    }
}
