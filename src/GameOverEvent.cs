/*
 * When a collider tagged Box enters this trigger, sets isGameOver, which stops Creator's
 * placements. It then swaps the live score for a final score message and shows the restart button.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameOverEvent : MonoBehaviour
{
    public bool isGameOver=false;
    public Text ScoreText;
    public Text GameOverText;
    public Button RestartButton;
    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Box")
        {
            isGameOver = true;
            ScoreText.gameObject.SetActive(false);
            GameOverText.text = "GameOver\nScore : " + ScoreText.text;
            GameOverText.gameObject.SetActive(true);
            RestartButton.gameObject.SetActive(true);
        }
    }
}
