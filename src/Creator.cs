/*
 * Drops a randomly chosen box prefab wherever a left click's ray hits a collider on the masked
 * layers, adding one point per box. A UI panel previews the next box's color and size. Start and
 * each placement pick the next box, then refresh the panel. Clicks do nothing once the
 * GameOverEvent reports game over.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Creator : MonoBehaviour
{
    public GameObject[] boxs;
    public GameObject box;
    public GameObject whiteObject;
    public LayerMask mask;
    public Image panel;
    public int score;
    public Text scoreText;
    public GameOverEvent gameOver;

    private Vector3 clickedPosition;

    private void Start()
    {
        score = 0;
        box = GetNextBox();
        panel.color = GetBoxColor();
        panel.rectTransform.sizeDelta = GetBoxSize();
    }

    private GameObject GetNextBox()
    {
        // The float overload weights the pick: about half go to boxs[0], a third to boxs[1] and a
        // sixth to boxs[2]. For example, rand 4.2 falls in [3,5) and returns boxs[1].
        float rand = Random.Range(0, 6f);
        if (0 <= rand && rand < 3)
        {
            return boxs[0];
        }
        else if (3 <= rand && rand < 5)
        {
            return boxs[1];
        }
        else if (5 <= rand && rand <= 6)
        {
            return boxs[2];
        }
        else
        {
            return boxs[0];
        }
    }

    private Color GetBoxColor()
    {
        return box.GetComponent<Renderer>().sharedMaterial.color;
    }

    private Vector2 GetBoxSize()
    {
        // Compares against the prefab references themselves, giving previews of 40, 60 or 80
        // units.
        if (box == boxs[0])
        {
            return new Vector2(40, 40);
        }
        else if (box == boxs[1])
        {
            return new Vector2(60, 60);
        }
        else
        {
            return new Vector2(80, 80);
        }
    }

    void Update()
    {
        if (gameOver.isGameOver)
        {
            return;
        }

        if (Input.GetMouseButtonUp(0))
        {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;
            if (Physics.Raycast(ray, out hit, 100f, mask))
            {
                Vector3 point = hit.point;
                GameObject block = Instantiate(box);
                // The box starts at height 3 above the clicked x and z point.
                block.transform.position = new Vector3(point.x, 3, point.z);
                score = score + 1;
                scoreText.text = score.ToString();
                // Picked after spawning, so the panel always shows the upcoming box.
                box = GetNextBox();
                panel.color = GetBoxColor();
                panel.rectTransform.sizeDelta = GetBoxSize();
            }
        }
    }

    public void NewGame()
    {
        SceneManager.LoadScene("Main");
    }
}
