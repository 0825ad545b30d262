/*
 * On UpdateInfo, shows the player's wool, silver and gold ball counts, each decoded from its
 * stored string in playerBalls.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayerBallInfoBar : MonoBehaviour
{
    //wool
    [Header("wool ball")]
    [SerializeField]
    private Text woolBallValue;

    //silver
    [Header("silver ball")]
    [SerializeField]
    private Text silverBallValue;

    //golden
    [Header("gold ball")]
    [SerializeField]
    private Text goldenBallValue;    

    public void UpdateInfo()
    {
        // The dictionary indexer throws if any of the three ball types has no entry.
        woolBallValue.text = Base64Xor.Decode(StaticData.playerData.playerBalls[BallType.WOOL]);
        silverBallValue.text = Base64Xor.Decode(StaticData.playerData.playerBalls[BallType.SILVER]);
        goldenBallValue.text = Base64Xor.Decode(StaticData.playerData.playerBalls[BallType.GOLD]);
    }
}
