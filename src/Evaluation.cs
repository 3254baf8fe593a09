using UnityEngine;

/// <summary>
/// The rating request of some game overs: shows the rating panel, whose buttons close it.
/// </summary>
public class Evaluation : MonoBehaviour
{
    public static Evaluation Instance;

    private void Awake()
    {
        Instance = this;
    }

    public void ShowEvaluation()
    {
        GameUIManager.instance.UIPingLun.SetActive(true);
    }
}
