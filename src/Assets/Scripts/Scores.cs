/*
 * Keeps both players' scores and shows them in two UI Toolkit labels. Start looks the labels up,
 * so Player1Scored and Player2Scored, which add one and redraw, depend on Start having run first.
 */
using UnityEngine.UIElements;
using UnityEngine;

public class Scores : MonoBehaviour
{
    private float PlayerOneScore;
    private float PlayerTwoScore;

    public Label player1Text;
    public Label player2Text;

    // Start is called before the first frame update
    void Start()
    {
 
        // The UIDocument must sit on this object's first child.
        VisualElement root = transform.GetChild(0).GetComponent<UIDocument>().rootVisualElement;

        player1Text = root.Q<Label>("Player1Score");
        player2Text = root.Q<Label>("Player2Score");

        player1Text.text = PlayerOneScore.ToString();
        player2Text.text = PlayerTwoScore.ToString();

    }

    public void Player1Scored()
    {
        PlayerOneScore += 1;
        player1Text.text = PlayerOneScore.ToString();
    }

    public void Player2Scored()
    {
        PlayerTwoScore += 1;
        player2Text.text = PlayerTwoScore.ToString();
    }

}
