/*
 * Shows a random hint sentence from the firefly while the girl is the active character. Hidden
 * time builds up in currentTime until it reaches intervalTime; the bubble then shows for duration
 * seconds, and both timers reset. The two facing branches differ only in which sign of the text's
 * x scale they flip away from. With the defaults of 13 and 5, a sentence appears after 13 s hidden
 * and stays for 5 s.
 */
using UnityEngine;

[AddComponentMenu("GameScripts/SentenceManager")]
public class SentenceManager : MonoBehaviour
{
    /// <summary>
    /// '#' marks where SetSentence breaks the line.
    /// </summary>
    string[] sentences = new string[] { "该往哪走呢?#标牌或许有提示!", "游戏有五大神秘世界#我们要好好探索!", "我天天跟着你#你会不会什么时候嫌弃我!", "好喜欢你#希望一直在我身边",
    "世界好大#也许停下来会有新的发现","萤火之光过多#也会产生负效应的","有个漩涡的门是单向之门#只可以进却不可以出","破碎的门是单向之门出口#是无法进入的",
    "红色的门是轮回之门#我们可能会陷入轮回","使用传送门的时候,#会消耗两颗萤火之光","没有萤火之光的话,#我就无法发出光芒","我可以协助你看到#一些你无法看见的东西",
    "黄绿色的门#是我可以带你进去的感应之门","五角星的门是真理之门#我们到那里就能出去了","最普通的门是友善之门#你可以进，但是我不能进","我会一直保护你的，#不用担心",
    "希望你可以一直，#在我的身旁","我们一定能出去的，#耐心一点","左上角的设置面板，#可以保存游戏","卡bug了 不能走了？，#可以脱离卡死","咱们到底,#能不能出去呢?"};
    public Animator firefly;
    public float intervalTime = 13;
    public float duration = 5;
    public Transform sentence;
    public TextMesh text;
    private float currentTime;
    private float currentDuration;
    private bool isSetSentence;
    private bool isSetScale;

    void Update()
    {
        // faceToState values other than 0 or 1 fall through to the else branch and keep the bubble
        // hidden.
        if (IsGirl() && FireflyIsFacetoRight() && IsMatchTime())
        {
            // Facing right needs a non-negative x scale, so a negative one is mirrored back.
            if (text.gameObject.transform.localScale.x < 0)
            {
                SetScale();
            }
            // Picks the sentence once per display, not every frame.
            if (!isSetSentence)
            {
                SetSentence();
                isSetSentence = true;
            }
            sentence.gameObject.SetActive(true);
            currentDuration += Time.deltaTime;
            if (currentDuration >= duration)
            {
                sentence.gameObject.SetActive(false);
                text.text = "";
                currentTime = 0;
                currentDuration = 0;
                isSetSentence = false;
                isSetScale = false;
            }
        }
        else if (IsGirl() && FireflyIsFacetoLeft() && IsMatchTime())
        {
            if (text.gameObject.transform.localScale.x > 0)
            {
                SetScale();
            }
            if (!isSetSentence)
            {
                SetSentence();
                isSetSentence = true;
            }
            sentence.gameObject.SetActive(true);
            currentDuration += Time.deltaTime;
            if (currentDuration >= duration)
            {
                sentence.gameObject.SetActive(false);
                text.text = "";
                currentTime = 0;
                currentDuration = 0;
                isSetSentence = false;
                isSetScale = false;
            }
        }
        else
        {
            // An interrupted display keeps currentDuration and isSetSentence. Once the conditions
            // hold again, the same sentence resumes with its remaining time.
            sentence.gameObject.SetActive(false);
            currentTime += Time.deltaTime;
        }


    }

    private bool FireflyIsFacetoRight()
    { 
        return firefly.GetInteger("faceToState")==1;
    }

    private bool FireflyIsFacetoLeft()
    {
        return firefly.GetInteger( "faceToState") == 0;
    }

    private bool IsGirl()
    {
        return Data.currentCharactor == Charactor.girl;
    }

    private bool IsMatchTime() 
    {
        return currentTime >= intervalTime;
    }

    private void SetSentence()
    {
        // Integer Random.Range excludes its top value, so any index from 0 to Length-1 may be
        // picked. Appending works because the text is emptied after each display.
        text.text +=string.Format(sentences[Random.Range(0, sentences.Length)].Replace('#', '\n'));
    }

    private void SetScale()
    {
        text.gameObject.transform.localScale = new Vector3(-text.gameObject.transform.localScale.x, text.gameObject.transform.localScale.y, text.gameObject.transform.localScale.z);
    }
   
}
