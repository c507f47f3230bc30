/*
 * Writes an already formatted amount string into its TextMeshPro label.
 */
using UnityEngine;

public class RankUpCard : MonoBehaviour
{
    public TMPro.TextMeshProUGUI amountLabel;

    public void SetAmount(string amountStr)
    {
        this.amountLabel.text = Util.Format("{0}", amountStr);
    }
}
