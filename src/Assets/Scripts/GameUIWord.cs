/*
 * Shows the on-screen tip words, the countdown before play resumes, and bonus badges. TipsWord,
 * TipsWordAnimation and AnimatorName are parallel arrays indexed by tipWord values. SetTipWord
 * shows a tip, plays its clip and sound, and usually schedules TipWordClose after 3 seconds, with
 * NowNum recording which tip that close will hide. GoSecond runs a Three, two, one, go sequence
 * through repeated TimeAnimator invokes and clears Global.Pause at its end. SetBonus shows a bonus
 * pair that SetBonusClose hides 2 seconds later.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameUIWord : MonoBehaviour
{

    [SerializeField] private GameObject[] TipsWord;
    [SerializeField] private Animator[] TipsWordAnimation;

    [SerializeField] private string[] AnimatorName;
    [SerializeField] private GameObject PointRing;
    [SerializeField] private Animator PointRingAnimator;
    [SerializeField] private GameObject PicturePull;
    [SerializeField] private GameObject[] bonus;
    public static GameUIWord Instance;
    /// <summary>
    /// Last tip shown; TipWordClose hides this one.
    /// </summary>
    private int NowNum = 0;
    /// <summary>
    /// Countdown step to show next, from 0 to 4.
    /// </summary>
    private int TimeWord = 0;
    /// <summary>
    /// Seconds between countdown steps.
    /// </summary>
    private float TimeSecond = 0.9f;


    void Awake()
    {
        Instance = this;
    }

    // Use this for initialization
    void Start()
    {


    }

    public void SetPauseOrReconnect(bool Visible)
    {
        gameObject.SetActive(Visible);
    }



    public void setTipWordPull(bool Visible, bool pull, int Num)
    {
        // A pending auto-close is run now, so the previous tip is hidden before the pull tip takes
        // its place.
        if (IsInvoking("TipWordClose"))
        {
            CancelInvoke("TipWordClose");
            TipWordClose();
        }

        this.NowNum = Num;
        TipsWord[Num].SetActive(Visible);
        TipsWordAnimation[Num].StopPlayback();
        PicturePull.SetActive(pull);
        TipsWordAnimation[Num].Play(AnimatorName[Num]);
    }

    public void SetTipWord(bool Visible, int Num)
    {
        // Showing any tip except PullNow closes a tip still waiting on its timer; hide calls and
        // PullNow leave that timer running.
        if (Num != (int)tipWord.PullNow && Visible && IsInvoking("TipWordClose"))
        {
            CancelInvoke("TipWordClose");
            TipWordClose();
        }

        this.NowNum = Num;
        TipsWord[Num].SetActive(Visible);
        TipsWordAnimation[Num].StopPlayback();

        switch (NowNum)
        {
            case (int)tipWord.GotBait:
                SoundPlay.Instance.PlayMainSound("UI/Tip_01");
                TipsWordAnimation[Num].speed = 0.9f;
                PointRing.SetActive(true);
                PointRingAnimator.StopPlayback();
                PointRingAnimator.Play("pointRing");
                // GotBait also plays the point ring, which TipWordClose hides again.
                Invoke("TipWordClose", 3f);

                break;

            case (int)tipWord.LineBroken:
                SoundPlay.Instance.PlayMainSound("UI/Fail_01");
                TipsWordAnimation[Num].speed = 0.9f;
                Invoke("TipWordClose", 3f);
                break;

            case (int)tipWord.FishWay:
                SoundPlay.Instance.PlayMainSound("UI/Fail_02");
                TipsWordAnimation[Num].speed = 0.9f;
                Invoke("TipWordClose", 3f);
                break;
            // CastWay and PullNow schedule no close, so they stay until hidden explicitly.
            case (int)tipWord.CastWay:
                break;
            case (int)tipWord.PullNow:
                PicturePull.SetActive(Visible);
                break;
            case (int)tipWord.ReelToUpLine:
                TipsWordAnimation[Num].speed = 0.9f;
                Invoke("TipWordClose", 3f);
                break;
            default:
                Invoke("TipWordClose", 3f);
                break;


        }

        TipsWordAnimation[Num].Play(AnimatorName[Num]);

    }

    public void TipWordClose()
    {
        Debug.Log("@@@@TipWordClose:"+NowNum);
       
        // Closing the pull tip also hides the ReelToUpLine tip.
        if (NowNum == (int)tipWord.PullNow)
        {
            TipsWord[(int)tipWord.ReelToUpLine].SetActive(false);   
        }

        TipsWord[NowNum].SetActive(false);
        PointRing.SetActive(false);
        PicturePull.SetActive(false);
    }

    //cancel close
    public void SetTipWordvisibleCancel(bool Visible, int Num)
    {
        // Only cancels the pending auto-close; visibility is left as it is.
        CancelInvoke("TipWordClose");
    }

    public void SetTipWordvisible(bool Visible, int Num)
    {
        TipsWord[Num].SetActive(Visible);
        if (Num == (int)tipWord.PullNow)
        {
            PicturePull.SetActive(Visible);
        }
    }

    public bool GetTipsWordState(int Num)
    {
        if (TipsWord[Num].activeSelf)
        {
            return true;
        }
        return false;
    }


    public void GoSecond()
    {
        CancelInvoke("TipWordClose");
        TipsWord[(int)tipWord.ReelToUpLine].SetActive(false);
        // If a countdown is already running, its visible step (TimeWord - 1) is hidden before
        // restarting at 0.
        if (IsInvoking("TimeAnimator"))
        {
            CancelInvoke("TimeAnimator");
            GoSwitch(TimeWord-1,false);
        }

        TimeWord = 0;

        GoSwitch(TimeWord,true);
        TimeWord++;


        // Trace: Three shows now with TimeWord at 1; every 0.9 s TimeAnimator swaps to two, one
        // and go. At TimeWord 4, about 3.6 s in, go is hidden and Global.Pause is cleared.
        Invoke("TimeAnimator", TimeSecond);
    }

    public void TimeAnimator()
    {
        TipsWord[(int)tipWord.ReelToUpLine].SetActive(false);
        if (TimeWord== 1)
        {
            GoSwitch(TimeWord - 1, false);
            GoSwitch(TimeWord, true);
            TimeWord++;
            Invoke("TimeAnimator", TimeSecond);
        }
        else if (TimeWord == 2)
        {
            GoSwitch(TimeWord - 1, false);
            GoSwitch(TimeWord, true);
            TimeWord++;
            Invoke("TimeAnimator", TimeSecond);
        }
        else if (TimeWord == 3)
        {
            GoSwitch(TimeWord - 1, false);
            GoSwitch(TimeWord, true);
            TimeWord++;
            Invoke("TimeAnimator", TimeSecond);
        }
        else if (TimeWord == 4)
        {
            GoSwitch(TimeWord - 1, false);

            // Last step: nothing further is scheduled.
            Global.Pause = false;
        }
    }


    private void GoSwitch(int num,bool visible)
    {
        switch (num)
        {
            case 0:
                TipsWord[(int)tipWord.Three].SetActive(visible);
                break;
            case 1:
                TipsWord[(int)tipWord.two].SetActive(visible);
                if (visible)
                {
                    TipsWordAnimation[(int)tipWord.two].StopPlayback();
                    // The two and one steps replay the clip named for the Three step.
                    TipsWordAnimation[(int)tipWord.two].Play(AnimatorName[(int)tipWord.Three]);
                }
                break;
            case 2:
                TipsWord[(int)tipWord.one].SetActive(visible);
                if (visible)
                {
                    TipsWordAnimation[(int)tipWord.one].StopPlayback();
                    TipsWordAnimation[(int)tipWord.one].Play(AnimatorName[(int)tipWord.Three]);
                }
                break;
            case 3:
                TipsWord[(int)tipWord.go].SetActive(visible);
                break;
        }
    }

    public void SetBonus(int num, bool visible)
    {
        // num 1 shows bonus[0] and bonus[1], and num 2 shows bonus[2] and bonus[3]; other values
        // show nothing but still restart the timer.
        switch (num)
        {
            case 1:
                bonus[0].SetActive(visible);
                bonus[1].SetActive(visible);
                break;
            case 2:
                bonus[2].SetActive(visible);
                bonus[3].SetActive(visible);
                break;
        }
        // Restarting the timer means repeated bonuses stay up until 2 seconds after the last one.
        CancelInvoke("SetBonusClose");
        Invoke("SetBonusClose",2);       
    }

    private void SetBonusClose(){


        if (IsInvoking("SetBonusClose"))
        {
            CancelInvoke("SetBonusClose");
        }
    
        // Hides all four badges, whichever pair was shown.
        bonus[0].SetActive(false);
        bonus[1].SetActive(false);
        bonus[2].SetActive(false);
        bonus[3].SetActive(false);
    }


}
