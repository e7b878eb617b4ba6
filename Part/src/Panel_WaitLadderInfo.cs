/*
 * Plays a looping loading animation and shows a localized waiting message with a player count out
 * of 10. Every two seconds, it asks the world server for the matched player count and rewrites the
 * text from the reply.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.EventSystems;


public class Panel_WaitLadderInfo : MonoBehaviour
{
  
    public Text txtDesc;
    public AnimatedSprite sprLoading;

    void Start()
    {
        sprLoading.enabled = true;
		sprLoading.resSprite = ResourceSprite.Load("Units/Loading.txt");

        sprLoading.Play("Action", -1);
        txtDesc.text = LocalizerUtility.L("System_Say_Looking_For_Game") + " (" + 1 + "/" + 10 + ")";
    }

    private float _timer = 0.0f;
    void Update()
    {
        _timer += Time.deltaTime;

        if (_timer >= 2f)
        {
            // Subtracting keeps the leftover time instead of dropping it, so a frame that reaches
            // 2.3 seconds leaves 0.3 toward the next request.
            _timer -= 2f;

            WorldClient.Get().SendPacket(network.Packet.Type.GetMatchedPlayerCount, new network.GetMatchedPlayerCount(), delegate (network.Packet packet) {
                // With no reply, the text keeps its last count.
                if (packet == null)
                    return;

                var result = Utility.Get<network.GetMatchedPlayerCount.Result>(packet);
                txtDesc.text = LocalizerUtility.L("System_Say_Looking_For_Game") + " (" + result.count + "/" + 10 + ")";
            }, false);
        }


    }
}
