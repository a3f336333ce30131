/*
 * Receives string messages and applies them to game state: a payment result goes to the lobby
 * scene, an on/off flag sets and saves both sound settings, a channel id is stored before
 * analytics start, and another flag sets Global.isMoreGame. Each handler is private and takes one
 * string, the shape Unity's SendMessage calls by name.
 */
using UnityEngine;

public class MessageReceiver : MonoBehaviour {
	// Use this for initialization
    void Awake()
    {
        // Keeps this receiver alive across scene loads so later messages still reach it.
        DontDestroyOnLoad(transform.gameObject);
    }

    private void OnMyMessage(string message)
    {
        Debug.Log("MessageReceiver OnMyMessage: " + message);

        if (message != null)
        {
            
                SceneLobby scene = Global.GetLobbyScene();
                
                scene.PayResult(message);
            
        }
    }

    private void OnMyMessage1(string message)
    {
        Debug.Log("MessageReceiver OnMyMessage1: " + message);

        // Only the exact text "true" turns sound on; any other value, including null, turns both
        // settings off.
        if (message == "true"){
            Global.EFFECT_SOUND = true;
            Global.BGM = true;
        }
        else
        {
            Global.EFFECT_SOUND = false;
            Global.BGM = false;
            Debug.Log("MessageReceiver OnMyMessage1: sound false");
        }
        GameDataSerializeManager.SetBoolUserID("BGM", Global.BGM);
        GameDataSerializeManager.SetBoolUserID("EFFECT_SOUND", Global.EFFECT_SOUND);

        // BGM follows the new setting at once, but only when a lobby scene exists.
        SceneLobby sc = Global.GetLobbyScene();
        if (sc != null)
        {
            if (Global.BGM)
            {
                sc.StartBGM();
            }
            else
            {
                sc.StopBGM();
            }
        }
    }

    /// <summary>
    /// This is send the origin channel.
    /// </summary>
    private void OnMyMessage2(string message)
    {
        Debug.Log("MessageReceiver OnMyMessage2: " + message);
        // The channel id is set before TalkingDataStart so that the start call already sees it.
        BehaviorStatisticsManager.GetInstance().channelId = message;

        BehaviorStatisticsManager.GetInstance().TalkingDataStart();
    }

    private void OnMyMessage3(string message)
    {
        Debug.Log("MessageReceiver OnMyMessage3: " + message);
    }

    private void OnMyMessage4(string message)
    {
        Debug.Log("MessageReceiver OnMyMessage4: " + message);
        if (message == "true")
        {
            Global.isMoreGame = true;
        }
        else
        {
            Global.isMoreGame = false;
        }
    }
}
