/*
 * Each test object rebuilds the scene through Game.Main with no inputs. That rebuild also clears
 * Object.made, but Game.creator and Input stay static and are shared. The tests then drive
 * Game.Frame with click, fall and new inputs and check the preview, the block and the texts.
 */
using UnityEngine;
using Xunit;

public class GameTests
{
    public GameTests() => Game.Main(new string[0]);

    [Fact]
    public void ClickDropsThePreviewedBlock()
    {
        Creator creator = Game.creator;
        Color color = creator.box.GetComponent<Renderer>().sharedMaterial.color;
        // The preview width is expected to be 40 plus 20 per index of the chosen template, so the
        // blue box at index 2 gives 80.
        Assert.Equal((40f + 20 * System.Array.IndexOf(creator.boxs, creator.box), color), (creator.panel.rectTransform.sizeDelta.x, creator.panel.color));
        Game.Frame("10,5");
        GameObject block = Object.made[0];
        // The click "10,5" becomes ground point (10, 0, 5), and the block is expected there at
        // height 3, with the previewed colour and a score of "1".
        Assert.Equal((new Vector3(10, 3, 5), color, "1"), (block.transform.position, block.GetComponent<Renderer>().sharedMaterial.color, creator.scoreText.text));
    }

    [Fact]
    public void FallEndsTheGameAndNewGameStartsAgain()
    {
        GameOverEvent gameOver = Game.creator.gameOver;
        foreach (string input in new[] { "10,5", "fall", "3,3" }) Game.Frame(input);
        // After the fall, the "3,3" click must add no block, so made still holds one object; the
        // score text is hidden and the restart button is shown.
        Assert.Equal(("GameOver\nScore : 1", false, true, 1), (gameOver.GameOverText.text, gameOver.ScoreText.gameObject.activeSelf, gameOver.RestartButton.gameObject.activeSelf, Object.made.Count));
        Game.Frame("new");
        Assert.Equal("0", Game.creator.scoreText.text);
        Game.Frame("7,7");
        Assert.Equal("1", Game.creator.scoreText.text);
    }
}
