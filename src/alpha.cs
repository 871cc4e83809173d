/*
 * Runs one session of a tap-the-flying-button mini-game. The variant comes from the "activeGame"
 * preference, and the current stage comes from the levels index. level() fills shared fields that
 * createItems and createButtons read on repeating Invoke timers: the prompt pool, button pool,
 * lanes, speed, spawn intervals and score thresholds. Update raycasts each click and sends spawned
 * buttons to check(), which judges the tap for the variant and calls selectedRight or
 * selectedWrong. Score in count drives levelUpPause and levelUp, lives kept as dots in the lifes
 * text drive endGame, and endGame or lost store a best score per variant before loading the
 * "gameState" scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.SocialPlatforms.GameCenter;

/// <summary>
/// All state lives in fields, and the flow runs through Unity messages, Invoke timers looked up by
/// method name, and scene objects found by name. Renaming a scene object, a method used with
/// Invoke, or a resource path breaks the matching call.
/// </summary>
public class alpha : MonoBehaviour {
	/// <summary>
	/// The prompt shown to the player. Its text is also working state: check tints letters inside
	/// it in games 1 to 3 and parses it as a number in games 5 and 6.
	/// </summary>
	public Text gameWord;
	/// <summary>
	/// Points only to the most recently spawned button. Each createButtons call replaces it, and
	/// every spawned object destroys itself on a timer.
	/// </summary>
	public GameObject prueba;
	/// <summary>
	/// Object whose AudioSource plays every sound through playMusic.
	/// </summary>
	public GameObject option;
	public Camera cam;
	/// <summary>
	/// Lives are the number of dots in this text, from "..." down to "". playerOut, rewarded and
	/// restartGame read and write it directly.
	/// </summary>
	public Text lifes;


	bool activeWin = true;
	/// <summary>
	/// One-shot latch. startGame and restartGame set it, and Update clears it before calling
	/// levelUpPause or the timeout endGame, so each runs once per arming instead of on every frame.
	/// </summary>
	bool functionCalled = true; 

    /// <summary>
    /// Characters of the current prompt not yet tapped. createItems copies the prompt here and
    /// check removes characters, so an empty value means the prompt is finished (in game 4, already
    /// answered).
    /// </summary>
    string hitChara = "";
	
    string sources = "";
    /// <summary>
    /// Cleared only by playerOut on the last life. startGame, levelUp and levelUpPause refuse to
    /// continue play while it is false.
    /// </summary>
    bool hasLife = true;
    bool hasScore = true;
    string life = "...";

	Text Scores;
    AudioSource myaudio;
    int outs = 0;
    int currentActive;
    int subtract;

    /// <summary>
    /// Countdown in seconds for game 6. It only runs while startTimeout is true, and only
    /// restartGame resets it to 30.
    /// </summary>
    float timeLeft = 30.0f;
    
    bool winTab = false;
    Text levelText;
    Text levelMessage;
	Text scoreText;
    Text scoreTarget;
	Text bestScore;
    int selected;

	/// <summary>
	/// Prompt pool for the current stage; createItems picks one entry uniformly at random.
	/// </summary>
	string[] items;
    /// <summary>
    /// Answers parallel to items, assigned only for stages 15 to 19. Index i holds the value of
    /// items[i]; for example, "4+1-2" at index 0 of stage 17 holds 3.
    /// </summary>
    int[] itemsCal;
    /// <summary>
    /// Seconds between prompts, used as the repeat rate of createItems.
    /// </summary>
    float itemloop;
    int[] itemRange;

    /// <summary>
    /// Labels the spawner draws from. Each label becomes both the spawned object's name and its
    /// sprite path. "x1" and "time" are names check handles specially in games 5 and 6; elsewhere
    /// they never occur in a prompt and so count as wrong taps.
    /// </summary>
    string[] buttons;
    /// <summary>
    /// Seconds between spawned buttons, used as the repeat rate of createButtons.
    /// </summary>
    float buttonloop;
    int[] buttonRange;

    int targetScore = 0;
	/// <summary>
	/// Running score. It is never pushed below 0 (see score) and is reset only by restartGame.
	/// </summary>
	int count;
    /// <summary>
    /// Per-stage thresholds indexed like levelId. Update levels up once count is strictly above the
    /// entry: with 50, a score of 50 stays on the stage and 51 moves on.
    /// </summary>
    int[] targetScores;

	/// <summary>
	/// Stage id read by level()'s switch. It stays 0 until startGame copies levelId[levelActive]
	/// into it, so the intro in Start loads stage 0 settings whatever the variant.
	/// </summary>
	int levels = 0;
	/// <summary>
	/// The five stage ids of the active variant: game g maps to 5(g-1) through 5(g-1)+4.
	/// </summary>
	int[] levelId;
	/// <summary>
	/// Index into levelId and targetScores. levelUp and the game 6 time button keep it at or below
	/// levelId.Length - 1.
	/// </summary>
	int levelActive = 0;
	/// <summary>
	/// Index of the current prompt in items. Game 4 needs it to find the answer in itemsCal.
	/// </summary>
	int itemActive = 0;
    /// <summary>
    /// Lane x positions; each spawned button takes one at random.
    /// </summary>
    float[] posX;
    /// <summary>
    /// Start depth of spawned buttons; velZ is their constant speed along z.
    /// </summary>
    float posZ;
    float velZ;
    /// <summary>
    /// Tilt in degrees applied to every spawned button around x.
    /// </summary>
    int rotX;
    /// <summary>
    /// Variant number 1 to 6 read from PlayerPrefs. Every branch in level and check keys on it.
    /// </summary>
    int game = 0;
    string[] gameMsgsList;
    string levelMsg;
    /// <summary>
    /// Enables the level-up check in Update; startGame and restartGame set it.
    /// </summary>
    bool gameStart = false;
    /// <summary>
    /// Lets Update run the game 6 countdown. gameTimeout and resumeGame set it; pauseGame clears
    /// it.
    /// </summary>
    bool startTimeout = false;

	/// <summary>
	/// Runs once on scene load. It picks the variant, loads its stage table and stage 0 settings,
	/// caches the UI Text objects by name and queues the intro tweens: the two title lines scale in
	/// near 1 s and out near 3 s, then the how-to panel and start button appear at 3.5 s and 4 s.
	/// level() must run before the title text is set, because it fills gameMsgsList and levelMsg.
	/// </summary>
	void Start () {
        game = PlayerPrefs.GetInt("activeGame");

        GameObject.Find("BG").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("imgs/bg" + game);
        level();
        playMusic("state");
        levelText = GameObject.Find("levelText").GetComponent<Text>();
        levelMessage = GameObject.Find("levelMessage").GetComponent<Text>();
        scoreText = GameObject.Find("scoreText").GetComponent<Text>();
        scoreTarget = GameObject.Find("scoreTarget").GetComponent<Text>();
        bestScore = GameObject.Find("bestScore").GetComponent<Text>();
		Scores = GameObject.Find("points").GetComponent<Text>();

        GameObject.Find("howToPlay").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("imgs/HowToPlay" + game);
        

        scoreText.text = gameMsgsList[0];
        scoreTarget.text = gameMsgsList[1];
        levelMessage.text = levelMsg;
        iTween.ScaleTo(scoreText.gameObject, iTween.Hash("x", 1, "y", 1, "delay", 1));
        iTween.ScaleTo(scoreTarget.gameObject, iTween.Hash("x", 1.5, "y", 1.5, "delay", 1.2));

        iTween.ScaleTo(scoreText.gameObject, iTween.Hash("x", 0, "y", 0, "delay",3.2));
        iTween.ScaleTo(scoreTarget.gameObject, iTween.Hash("x", 0, "y", 0, "delay", 3));
        iTween.ScaleTo(GameObject.Find("howToPlay"), iTween.Hash("x", 55.5, "y", 55.5, "delay", 3.5));
        iTween.ScaleTo(GameObject.Find("startGame"), iTween.Hash("x", 1.8, "y", 1.8, "delay", 4));

    }

    /// <summary>
    /// Fills the shared stage fields in two steps. The game chain picks the variant's stage ids,
    /// thresholds and title. The switch on levels then picks the prompt pool, button pool, lanes,
    /// motion and intervals. For a game value outside 1 to 6 the first step assigns nothing, and a
    /// levels value outside 0 to 29 leaves every stage field as it was. Spawners read these fields
    /// on their next tick; callers cancel and restart the timers afterwards so that new intervals
    /// take effect.
    /// </summary>
    public void level()
    {
        if (game == 1)
        {
            levelId = new int[] { 0, 1, 2, 3, 4};
            targetScores = new int[]            { 50, 100, 150, 200, 10000 };
            gameMsgsList = new string[] { "Match the", "Number" };
        }
        else if(game == 2)
        {
            levelId = new int[] { 5, 6, 7, 8, 9 };
            targetScores = new int[]            { 50, 100, 150, 200, 10000 };
            gameMsgsList = new string[] { "Match the", "Alphabet" };
        }
        else if (game == 3)
        {
            levelId = new int[] { 10, 11, 12, 13, 14 };
            targetScores = new int[]            { 50, 100, 150, 200, 10000 };
            gameMsgsList = new string[] { "Complete","Words" };
        }
        else if (game == 4)
        {
            levelId = new int[] { 15, 16, 17, 18, 19 };
            targetScores = new int[]            { 50, 100, 150, 200, 10000 };
            gameMsgsList = new string[] { "Solve the", "Equation" };
        }
        else if (game == 5)
        {
            levelId = new int[] { 20, 21, 22, 23, 24 };
            // These thresholds equal the single target numbers that stages 20 to 24 show as
            // prompts.
            targetScores = new int[]            { 100, 275, 485, 852, 4248 };
            gameMsgsList = new string[] { "Chase the", "Target" };
        }
        else if (game == 6)
        {
            levelId = new int[] { 25, 26, 27, 28, 29 };
            // Game 6 normally moves between stages when a time button is tapped. Update's score
            // check only advances a stage here once count passes 10000.
            targetScores = new int[]            { 10000, 10000, 10000, 10000, 10000 };
            gameMsgsList = new string[] { "Beat the", "Timeout" };
        }

        // Stages come in blocks of five per variant, matching the levelId rows above. Later stages
        // in a block add lanes, raise speed and shorten buttonloop.
        switch (levels) {
            case 0:

                items = new string[] { "1", "2", "3", "4" };

                buttons = new string[] { "1", "2", "3", "4" };
                itemRange = new int[] { 1, 4 };
                buttonRange = new int[] { 1, 5 };

                posX = new float[1] { 0.0f };
                rotX = 85;
                posZ = 2.0f;
                velZ = -4.0f;
                levelMsg = "Ready";
                buttonloop = 0.45f; itemloop = 6.0f;
                break;
            case 1:

                items = new string[] { "1", "2", "3", "4", "5", "6"};
                buttons = new string[] { "1", "2", "3", "4", "5", "6" };

                itemRange = new int[] { 2, 7 };
                buttonRange = new int[] { 1, 8 };

                posX = new float[] { -0.5f, 0.5f };
                rotX = 85;
                posZ = 2.0f;
                velZ = -5f;
                levelMsg = "Great";
                buttonloop = 0.35f; itemloop = 6.0f;
                break;
            case 2:

                items = new string[] { "7", "8", "3", "4", "5", "6"};
                buttons = new string[] { "7", "8", "3", "4", "5", "6" };
                posX = new float[] { -1.0f, 0.0f, 1.0f };
                rotX = 85;
                posZ = 2.0f;
                velZ = -6f;
                levelMsg = "Nice";
                buttonloop = 0.25f; itemloop = 6.0f;
                break;
            case 3:
                items = new string[] { "7", "8", "3", "4", "5", "6"};
                buttons = new string[] { "7", "8", "3", "4", "5", "6" };
                posX = new float[] { -1.0f, 0.0f, 1.0f };


                rotX = 85;
                // In this stage and in stages 8, 13, 18 and 23, buttons start behind and travel
                // toward +z. Starting at -7 and moving at 6.5 units per second, a button reaches
                // 2.75 within its 1.5 s life.
                posZ = -7.0f;
                velZ = 6.5f;
                levelMsg = "Good Job";
                buttonloop = 0.25f; itemloop = 6.0f;
                break;
            case 4:
                items = new string[] { "7", "8", "3", "4", "5", "6"};
                buttons = new string[] { "7", "8", "3", "4", "5", "6" };
                posX = new float[] { -1.0f, -0.5f, 0.0f, 0.5f, 1.0f };

                rotX = 85;
                posZ = 2.0f;
                velZ = -7.5f;
                levelMsg = "Awesome";
                buttonloop = 0.2f; itemloop = 6.0f;
                break;
            case 5:
                items = new string[] { "A", "B", "C", "D", "E"};
                // "x1" is a decoy here. It never appears in a prompt, so tapping it fails the
                // Contains test in check and costs a life.
                buttons = new string[] { "A", "B", "C", "D", "E", "x1" };
                posX = new float[1] { 0.0f };
                rotX = 85;
                posZ = 2.0f;
                velZ = -4.0f;
                levelMsg = "Ready";
                buttonloop = 0.45f; itemloop = 6.0f;
                break;
            case 6:
                items = new string[] { "F", "G", "H", "I", "J"};
                buttons = new string[] { "F", "G", "H", "I", "J", "x1" };
                posX = new float[] { -0.5f, 0.5f };
                rotX = 85;
                posZ = 2.0f;
                velZ = -5f;
                levelMsg = "Great";
                buttonloop = 0.35f; itemloop = 6.0f;
                break;
            case 7:
                items = new string[] { "K", "L", "M", "N", "O", "Y", "Z" };
                buttons = new string[] { "K", "L", "M", "N", "O", "Y", "Z", "x1" };
                posX = new float[] { -1.0f, 0.0f, 1.0f };
                rotX = 85;
                posZ = 2.0f;
                velZ = -6f;
                levelMsg = "Wow";
                buttonloop = 0.25f; itemloop = 6.0f;
                break;
            case 8:
                items = new string[] { "P", "Q", "R", "S", "T" };
                buttons = new string[] { "P", "Q", "R", "S", "T", "x1" };
                posX = new float[] { -1.0f, 0.0f, 1.0f };
                rotX = 85;
                posZ = -7.0f;
                velZ = 6.5f;
                levelMsg = "Amazing";
                buttonloop = 0.25f; itemloop = 6.0f;
                break;
            case 9:
			    items = new string[] { "A", "K", "M", "N", "V", "W", "Z" };
                buttons = new string[] { "A", "K", "M", "N", "V", "W", "Z", "x1" };
                posX = new float[] { -1.0f, -0.5f, 0.0f, 0.5f, 1.0f };
                rotX = 85;
                posZ = 2.0f;
                velZ = -7.5f;
                levelMsg = "Nice";
                buttonloop = 0.2f; itemloop = 6.0f;
                break;
            case 10:
                // Every word in stages 10 to 14 uses only letters offered as buttons in the same
                // stage, so any prompt can be completed. A 20 s itemloop gives time to spell it; a
                // completed word brings the next one sooner through selectedRight.
                items = new string[] { "CAT", "CAR", "FEAR", "EAT", "TEAR", "FAT", "RAT", "ATE", "TREE" };
                buttons = new string[] { "C", "A", "T", "E", "R", "F"};
                posX = new float[1] { 0.0f };
                rotX = 85;
                posZ = 2.0f;
                velZ = -4.0f;
                levelMsg = "Ready";
                buttonloop = 0.45f; itemloop = 20.0f;
                break;
            case 11:
                items = new string[] { "HOTEL", "THEY", "HEY", "CATHEY", "HEAT", "HELLO", "TELL", "HALE", "YELL" };
                buttons = new string[] { "H", "A", "T", "E", "L", "C", "O", "Y", "x1"  };
                posX = new float[] { -0.5f, 0.5f };
                rotX = 85;
                posZ = 2.0f;
                velZ = -5.0f;
                levelMsg = "Good Job";
                buttonloop = 0.35f; itemloop = 20.0f;
                break;
            case 12:
                items = new string[] { "BALL", "LAB", "BATTLE", "ABLE", "TABLE", "BELL", "BETAL", "BALLET", "CABLE", "LABEL", "TEA", "TALL", "ALL", "CALL", "TALE", "BALE", "CAB", "TAB" };
				buttons = new string[] { "B", "A", "T", "E", "L", "C", "x1" };
                posX = new float[] { -1.0f, 0.0f, 1.0f };
                rotX = 85;
                posZ = 2.0f;
                velZ = -6.0f;
                levelMsg = "Great Work";
                buttonloop = 0.25f; itemloop = 20.0f;
                break;
            case 13:
                items = new string[] { "FAT", "CAT", "TEAR", "FEAR", "CARE", "FREE", "FARE", "CATTER", "FATER", "RARE", "TALLER", "FALL", "FLAT", "ARC", "CALLER", "LATTE", "FELT" };
				buttons = new string[] { "A", "L", "T", "E", "F", "R", "C" };
                posX = new float[] { -1.0f, 0.0f, 1.0f };
                rotX = 85;
                posZ = -7.0f;
                velZ = 6.5f;
                levelMsg = "Nice";
                buttonloop = 0.25f; itemloop = 20.0f;
                break;
            case 14:
                items = new string[] { "MANGO", "GOAL", "LOGO", "ANGLE", "LONG", "MALONE", "MEAN", "NAME", "ENO", "NGO", "ELLEN", "ALEN", "NEENA", "MEENA", "GAME", "LAME", "GOOGLE" };
                buttons = new string[] { "M", "A", "N", "G", "O", "L", "E"};
                posX = new float[] { -1.0f, -0.5f, 0.0f, 0.5f, 1.0f };
                rotX = 85;
                posZ = 2.0f;
                velZ = -7.5f;
                levelMsg = "Amazing";
                buttonloop = 0.2f; itemloop = 20.0f;
                break;
            case 15:
                // items and itemsCal must keep the same length and order, because check looks up
                // the answer by the prompt's index. Duplicate prompts such as "1+4" need matching
                // duplicate answers.
                items       = new string[] { "1+2", "2+4", "5+1", "3+1", "4+2", "1+4", "2+2", "3+2", "1+4", "2+3", "3+3"};
                itemsCal    = new int[] { 3, 6, 6, 4, 6, 5, 4, 5, 5, 5, 6 };
                buttons = new string[] { "1", "2", "3", "4", "5", "6"};
                posX = new float[1] { 0.0f };
                rotX = 85;
                posZ = 2.0f;
                velZ = -4.0f;
                levelMsg = "Ready";
                buttonloop = 0.45f; itemloop = 10.0f;
                break;
            case 16:
                items = new string[] { "2-1", "4-2", "6-4", "5-2", "4-1", "6-2", "6-5", "5-4", "6-1", "6-3", "3-2" };
                itemsCal    = new int[] { 1, 2,   2,   3,   3,   4,   1,   1,   5,   3,   1 };
                buttons = new string[] { "1", "2", "3", "4", "5", "6", "7"};
                posX = new float[] { -0.5f, 0.5f };
                rotX = 85;
                posZ = 2.0f;
                velZ = -5f;
                levelMsg = "Great";
                buttonloop = 0.35f; itemloop = 10.0f;
                break;
            case 17:
                items = new string[] { "4+1-2", "7+2-4", "8+7-8", "6+9-8", "5+3-4", "7-3+2", "6+1+1", "6-2+1", "7-5+2", "8-3+3", "3-1+5"  };
                itemsCal    = new int[] { 3, 5, 7, 7, 4, 6, 8, 5, 4, 8, 7};
                buttons = new string[] { "1", "2", "3", "4", "5", "6", "7", "8"};
                posX = new float[] { -1.0f, 0.0f, 1.0f };
                rotX = 85;
                posZ = 2.0f;
                velZ = -6f;
                levelMsg = "Ready";
                buttonloop = 0.25f; itemloop = 10.0f;
                break;
            case 18:
                items = new string[] { "4x2", "2x1", "3x2", "4x1", "2x4", "1x1", "3x3-2", "4x4-8", "5x2-8", "3x3-6", "6x2-8", "7x1-6" };
                itemsCal    = new int[] { 8, 2,   6,   4,   8,   1,   7,   8,   2,   3,   4,   1 };
                buttons = new string[] { "1", "2", "3", "4", "5", "6", "7", "8"};
                posX = new float[] { -1.0f, 0.0f, 1.0f };
                rotX = 85;
                posZ = -7.0f;
                velZ = 6.5f;
                levelMsg = "Great";
                buttonloop = 0.25f; itemloop = 10.0f;
                break;
            case 19:
                items       = new string[] { "4x3-8+2", "2x1+3-4", "3-2+2-1", "4x1+2+1", "8-3-2+3", "5x2-8+4", "3x3-2-4", "4x4-8-1", "5x3-8-2", "4x3-6+2", "3x2-2+2", "5x1-6+3" };
                itemsCal    = new int[] { 6, 	1,  2,	7,	6,	6,	3,	7,	5,	8,	6,	2 };
                buttons = new string[] { "1", "2", "3", "4", "5", "6", "7", "8"};
                posX = new float[] { -1.0f, -0.5f, 0.0f, 0.5f, 1.0f };
                rotX = 85;
                posZ = 2.0f;
                velZ = -7.5f;
                levelMsg = "Ready";
                buttonloop = 0.2f; itemloop = 15.0f;
                break;
            case 20:
                // A single prompt that the player counts down by tapping digits. The 100 s
                // itemloop keeps it from being reset to the full number often, since each new
                // prompt restores it.
                items = new string[] { "100" };
                buttons = new string[] { "1", "2", "3", "4", "5", "6", "7", "8", "x1" };
                posX = new float[] { -0.5f, 0.0f, 0.5f };
                rotX = 85;
                posZ = -4.0f;
                velZ = 4f;
                levelMsg = "Ready";
                buttonloop = 0.45f; itemloop = 100.0f;
                break;
            case 21:
                items = new string[] { "275" };
                buttons = new string[] { "1", "2", "3", "4", "5", "6", "7", "8", "x1" };
                posX = new float[] { -0.5f, 0.5f };
                rotX = 85;
                posZ = 2.0f;
                velZ = -5f;
                levelMsg = "Great";
                buttonloop = 0.35f; itemloop = 100.0f;
                break;
            case 22:
                items = new string[] { "485" };
                buttons = new string[] { "1", "2", "3", "4", "5", "6", "7", "8", "x1" };
                posX = new float[] { -1.0f, 0.0f, 1.0f };
                rotX = 85;
                posZ = 2.0f;
                velZ = -6f;
                levelMsg = "Ready";
                buttonloop = 0.25f; itemloop = 100.0f;
                break;
            case 23:
                items = new string[] { "852" };
                buttons = new string[] { "1", "2", "3", "4", "5", "6", "7", "8", "x1" };
                posX = new float[] { -1.0f, 0.0f, 1.0f };
                rotX = 85;
                posZ = -7.0f;
                velZ = 6.5f;
                levelMsg = "Great";
                buttonloop = 0.25f; itemloop = 100.0f;
                break;
            case 24:
                items = new string[] { "4248" };
                buttons = new string[] { "1", "2", "3", "4", "5", "6", "7", "8", "x1" };
                posX = new float[] { -1.0f, -0.5f, 0.0f, 0.5f, 1.0f };
                rotX = 85;
                posZ = 2.0f;
                velZ = -7.5f;
                levelMsg = "Ready";
                buttonloop = 0.2f; itemloop = 100.0f;
                break;
            case 25:
                items = new string[] { "1", "2", "3", "4", "5", "6", "7", "8"};
                // "time" appears only in game 6 pools; in check it adds seconds and advances the
                // stage.
                buttons = new string[] {   "1", "2", "3", "4", "5", "6", "7", "8", "time", "x1" };
                posX = new float[] { -0.5f, 0.5f };
                rotX = 85;
                posZ = 2.0f;
                velZ = -4.0f;
                levelMsg = "LET'S GO";
                buttonloop = 0.45f; itemloop = 100.0f;
                break;
            case 26:
                items = new string[] { "1", "2", "3", "4", "5", "6", "7", "8"};
                buttons = new string[] {   "1", "2", "3", "4", "5", "6", "7", "8", "time", "x1" };
                posX = new float[] { -1.0f, 0.0f, 1.0f };
                rotX = 85;
                posZ = 2.0f;
                velZ = -4.5f;
                levelMsg = "NICE";
                buttonloop = 0.4f; itemloop = 100.0f;
                break;
            case 27:
                items = new string[] { "1", "2", "3", "4", "5", "6", "7", "8"};
                buttons = new string[] {   "1", "2", "3", "4", "5", "6", "7", "8", "time", "x1" };
                posX = new float[] { -1.0f, 0.0f, 1.0f };
                rotX = 85;
                posZ = 2.0f;
                velZ = -5f;
                levelMsg = "AWESOME";
                buttonloop = 0.35f; itemloop = 100.0f;
                break;
            case 28:
                items = new string[] { "1", "2", "3", "4", "5", "6", "7", "8"};
                buttons = new string[] {   "1", "2", "3", "4", "5", "6", "7", "8", "time", "x1" };
                posX = new float[] { -1.0f, 0.0f, 1.0f };
                rotX = 85;
                posZ = 2.0f;
                velZ = -6f;
                levelMsg = "WELLDONE";
                buttonloop = 0.30f; itemloop = 100.0f;
                break;
            case 29:
                items = new string[] { "1", "2", "3", "4", "5", "6", "7", "8"};
                buttons = new string[] {   "1", "2", "3", "4", "5", "6", "7", "8", "time", "x1" };
                posX = new float[] { -1.0f, 0.0f, 1.0f };


                rotX = 85;
                posZ = 2.0f;
                velZ = -7f;
                levelMsg = "YOU BEAUTY";
                buttonloop = 0.25f; itemloop = 100.0f;
                break;
            default:break;



        }
    }


    /// <summary>
    /// Starts play at levelId[levelActive] when a life remains, and does nothing visible beyond
    /// hiding the intro panels otherwise. It is reached from the startGame button and from levelUp.
    /// Game 6 also turns the countdown on half a second later.
    /// </summary>
    void startGame()
    {
        iTween.ScaleTo(GameObject.Find("howToPlay"), iTween.Hash("x", 0, "y", 0, "delay", 0.1));
        iTween.ScaleTo(GameObject.Find("startGame"), iTween.Hash("x", 0, "y", 0, "delay", 0.1));

        if (hasLife == true)
        {
            playMusic("btn_start");
            levels = levelId[levelActive];
            level();
            createEnv();


            // Unity's InvokeRepeating adds a new schedule instead of replacing one. Cancelling
            // first keeps a single schedule per spawner after a stage change; otherwise the spawn
            // rate would double.
            CancelInvoke("createItems");
            CancelInvoke("createButtons");
            InvokeRepeating("createItems", 0.5F, itemloop);
            InvokeRepeating("createButtons", 0.5F, buttonloop);
            // Re-arms the latch so Update may call levelUpPause once for this stage.
            functionCalled = true;
            gameStart = true;

            if(game == 6)
            {
                Invoke("gameTimeout", 0.5f);
            }
            

        }
    }

    /// <summary>
    /// Called once per stage from Update when count passes the threshold. It stops both spawners,
    /// clears the prompt and shows the level-up panel, whose levelContinue and levelMenu objects
    /// Update routes to levelUp and changeScene. Buttons already in flight keep moving until their
    /// own destroy timers fire. Without a life it ends the run instead.
    /// </summary>
    void levelUpPause()
    {

        if (hasLife == true)
        {

            playMusic("state");
            CancelInvoke("createItems");
            CancelInvoke("createButtons");
            gameWord.text = "";

            iTween.ScaleTo(GameObject.Find("LevelUpBody"), iTween.Hash("x", 55, "y", 55, "delay", 0.1));
            iTween.ScaleTo(GameObject.Find("levelContinue"), iTween.Hash("x", 4, "y", 4, "delay", 0.1));
            iTween.ScaleTo(GameObject.Find("levelMenu"), iTween.Hash("x", 3, "y", 3, "delay", 0.1));
        }
        else
        {

            endGame();
        }
    }

    /// <summary>
    /// Advances to the next stage if one exists and ends the run otherwise. It is reached from the
    /// levelContinue tap and, in game 6, from a time button. Because levelActive never passes
    /// levelId.Length - 1 here, targetScores[levelActive] in Update stays in range. levels is set
    /// here and set again from the same index inside startGame.
    /// </summary>
    void levelUp()
    {

        if (hasLife == true)
        {

            if (levelActive < levelId.Length - 1)
            {
                iTween.ScaleTo(GameObject.Find("LevelUpBody"), iTween.Hash("x", 0, "y", 0, "delay", 0.1));
                iTween.ScaleTo(GameObject.Find("levelContinue"), iTween.Hash("x", 0, "y", 0, "delay", 0.1));
                iTween.ScaleTo(GameObject.Find("levelMenu"), iTween.Hash("x", 0, "y", 0, "delay", 0.1));


                levelActive++;
                levels = levelId[levelActive];

                print(levelId[levelActive]);


                startGame();
            }
            else
            {
                endGame();
            }

        }
        else
        {
            endGame();
        }
    }

    /// <summary>
    /// Brings the pause button on screen after a half-second delay.
    /// </summary>
    void createEnv()
    {
        iTween.ScaleTo(GameObject.Find("pauseBtn"), iTween.Hash("x", 0.6, "y", 0.6, "delay", 0.5));
    }

    /// <summary>
    /// Moves the pause and promo panels off screen to y -22. resumeGame's caller and restartGame
    /// rely on this to close them.
    /// </summary>
    void cleanEnv()
    {
        iTween.MoveTo(GameObject.Find("pauseShow"), iTween.Hash("x", 0, "y", -22, "delay", 0.1));
        iTween.MoveTo(GameObject.Find("promoShow"), iTween.Hash("x", 0, "y", -22, "delay", 0.1));

    }
    /// <summary>
    /// Slides the pause panel to y 4, where its continueBtn and menuBtn can be hit by Update's
    /// raycast.
    /// </summary>
    void showPauseMenu()
    {
        iTween.MoveTo(GameObject.Find("pauseShow"), iTween.Hash("x", 0, "y", 4, "delay", 0.1));
    }

    /// <summary>
    /// Enables the countdown in Update and shows the "seconds" object. startGame schedules it for
    /// game 6 only.
    /// </summary>
    void gameTimeout()
    {
        startTimeout = true;
        GameObject.Find("seconds").transform.localScale = new Vector3(0.18f, 0.18f, 0);

    }

    /// <summary>
    /// Stops both spawners and, in game 6, freezes the countdown. Time scale is untouched, so
    /// buttons already spawned keep flying and expire as usual.
    /// </summary>
    void pauseGame()
    {
        playMusic("jump");
        CancelInvoke("createItems");
        CancelInvoke("createButtons");

        if(game == 6)
        {
            startTimeout = false;
        }
    }

    /// <summary>
    /// Restarts both spawners with the current stage's intervals, so the first prompt and button
    /// come 0.5 s later. Game 6 also resumes the countdown.
    /// </summary>
    void resumeGame()
    {
        playMusic("point");
        InvokeRepeating("createItems", 0.5F, itemloop);
        InvokeRepeating("createButtons", 0.5F, buttonloop);

    if (game == 6)
        {
            startTimeout = true;
        }
    }
    /// <summary>
    /// Slides the promo panel on screen.
    /// </summary>
    void anotherChance()
    {
        iTween.MoveTo(GameObject.Find("promoShow"), iTween.Hash("x", 0, "y", 4, "delay", 0.1));
    }
    /// <summary>
    /// Restores exactly one life. With hasLife true again, startGame, levelUp and levelUpPause
    /// continue play instead of ending it.
    /// </summary>
    void rewarded()
    {
        hasLife = true;
        lifes.text = ".";
    }
    /// <summary>
    /// Ends the run. It hides the promo panel, removes the prompt, the oops sign and the timer,
    /// shows the final score, saves the best score, stops the spawners and loads the menu scene
    /// after 4 s. Update, playerOut, levelUp, levelUpPause and the cancel button all reach it.
    /// </summary>
    public void endGame()
    {
        iTween.MoveTo(GameObject.Find("promoShow"), iTween.Hash("x", 0, "y", -22, "delay", 0.1));
        // Destroying gameWord removes its Text component, not its GameObject. Unity then treats
        // gameWord as null, which is why selectedWrong tests it before tweening.
        Destroy(gameWord, 0);
        Destroy(GameObject.Find("oops"), 1);
        Destroy(GameObject.Find("seconds"), 0);


        GameObject.Find("currentScore").GetComponent<Text>().text = count.ToString();

        scoreText.text = "You Scored";
        playMusic("state");
        iTween.ScaleTo(scoreText.gameObject, iTween.Hash("x", 1, "y", 1, "delay", 1));

        iTween.ScaleTo(GameObject.Find("currentScore"), iTween.Hash("x", 2, "y", 2, "delay", 1.5));

        // Runs before the spawners stop so that the best-score text is set while the score tweens
        // play.
        getSave();
        CancelInvoke("createItems");
        CancelInvoke("createButtons");
        Invoke("changeScene", 4f);
    }

    /// <summary>
    /// Resets to three lives, score 0 and the first stage, reloads stage settings and restarts both
    /// spawners, then hides the restart panel. Game 6 gets a fresh 30 s. Unlike startGame it skips
    /// the hasLife check and does not invoke gameTimeout, so startTimeout keeps whatever value it
    /// had.
    /// </summary>
    void restartGame()
    {
        hasLife = true;
        lifes.text = "...";
        playMusic("btn_start");
        levelActive = 0;
        Scores.text = "0";
        count = 0;
        levels = levelId[levelActive];
        level();
        createEnv();
        cleanEnv();

        CancelInvoke("createItems");
        CancelInvoke("createButtons");
        InvokeRepeating("createItems", 0.5F, itemloop);
        InvokeRepeating("createButtons", 0.5F, buttonloop);
        functionCalled = true;
        gameStart = true;
        iTween.MoveTo(GameObject.Find("restart"), iTween.Hash("x", 0, "y", -22, "delay", 0.1));

        if (game == 6)
        {
            timeLeft = 30.0f;
        }
    }
    /// <summary>
    /// Spawns one tappable button per buttonloop tick. It picks a random label and lane, builds an
    /// object with sprite, sound, collider and a rigidbody moving at constant speed along z, then
    /// destroys it after 1.5 s. At stage 0, with posZ 2 and velZ -4, a button goes from z 2 to
    /// about z -4 before it disappears.
    /// </summary>
    void createButtons()
    {

        string label = buttons[Random.Range(0, buttons.Length)];
        float xPos = posX[Random.Range(0, posX.Length)];
        // The label becomes the object's name; check decides right or wrong from the name alone.
        prueba = new GameObject(label);
        prueba.AddComponent<SpriteRenderer>();
        prueba.AddComponent<AudioSource>().clip = Resources.Load<AudioClip>("audio/shot");
        prueba.AddComponent<BoxCollider>();
        prueba.AddComponent<Rigidbody>();

        prueba.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("buttons/" + label);

        // Without gravity only the velocity moves the button, so its path is a straight line along
        // z.
        prueba.GetComponent<Rigidbody>().useGravity = false;

        prueba.GetComponent<Rigidbody>().velocity = new Vector3(0, 0, velZ);

        // Buttons start at height 3, in a lane chosen from posX, at depth posZ.
        prueba.GetComponent<Transform>().position = new Vector3(xPos, 3, posZ);

        prueba.GetComponent<Transform>().Rotate(new Vector3(rotX, 0, 0));
        prueba.GetComponent<Transform>().localScale = new Vector2(0.8f, 0.8f);

        // Keeps spawned buttons from colliding with this object's own BoxCollider.
        Physics.IgnoreCollision(prueba.GetComponent<BoxCollider>(), GetComponent<BoxCollider>());
        iTween.MoveBy(prueba, iTween.Hash("x", 1, "easeType", "easeInOutExpo", "loopType", "pingPong", "delay", 10));


        // The fixed 1.5 s lifetime decides how far a button travels: speed times 1.5.
        Destroy(prueba, 1.5f);

    }
    /// <summary>
    /// Shows a new random prompt on each itemloop tick, and after selectedRight restarts the timer.
    /// It resets hitChara and itemActive, so any tinting and progress on the previous prompt are
    /// lost. The prompt then pops from zero scale, with particles and a sound.
    /// </summary>
    void createItems()
    {
        itemActive = Random.Range(0, items.Length);
        string item = items[itemActive];
        gameWord.text = item;
        hitChara = item;
        gameWord.transform.localScale = new Vector2(0f, 0f);

        iTween.ScaleTo(gameWord.gameObject, iTween.Hash("x", 2.5f, "y", 2.5f, "easeType", "0", "1", "pingPong", "0", 0.01, "speed", 30));
        iTween.RotateTo(gameWord.gameObject, iTween.Hash("z", 0, "looptype", "0", "easetype", "0", "speed", 300));

        GameObject.Find("thanos").GetComponent<ParticleSystem>().Play();
        playMusic("itemChange");
    }
    /// <summary>
    /// Starts item spawning at the current itemloop; it does not cancel an existing schedule first.
    /// </summary>
    void InvokeItems()
    {
        InvokeRepeating("createItems", 0.5F, itemloop);
    }
    /// <summary>
    /// Starts button spawning at the current buttonloop; it does not cancel an existing schedule
    /// first.
    /// </summary>
    void InvokeButtons()
    {
        InvokeRepeating("createButtons", 0.5F, buttonloop);
    }
    /// <summary>
    /// Stops item spawning only; button spawning continues.
    /// </summary>
    void CancelItems()
    {
        CancelInvoke("createItems");
    }

    /// <summary>
    /// Stops button spawning only; item spawning continues.
    /// </summary>
    void CancelButtons()
    {
        CancelInvoke("createButtons");
    }

    // Update is called once per frame
    void Update()
    {

        // The level-up check runs every frame, but functionCalled lets it fire only once per
        // stage. For example, with a threshold of 100, a tap that lifts count from 98 to 105 calls
        // levelUpPause on the next frame and never again until startGame re-arms the latch.
        if(gameStart == true)
        {
            if (levelActive < levelId.Length)
            {
                if (count > targetScores[levelActive])
                {

                    if (functionCalled == true)
                    {
                        functionCalled = false;
                        levelUpPause();
                    }
                }
            }
            else
            {
                endGame();
            }
        }


        // A click casts a ray from Camera.main up to 100 units. Only hit objects with a Rigidbody
        // respond, so scene buttons named below need both a collider and a Rigidbody to be
        // clickable.
        if (Input.GetMouseButtonDown(0))
		{
			RaycastHit hit;
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            if (Physics.Raycast(ray, out hit, 100))
            {
				if (hit.transform != null)
				{
				    Rigidbody target;
					if ( target = hit.transform.GetComponent<Rigidbody>() )
					{
                        // Scene controls are recognised by object name. Any other hit Rigidbody is
                        // assumed to be a spawned button.
                        if (target.name == "pauseBtn")
                        {
                            pauseGame();
                            showPauseMenu();
                        }
                        else if (target.name == "continueBtn")
                        {
                            resumeGame();
                            cleanEnv();
                        }
                        else if (target.name == "menuBtn")
                        {
                            changeScene();
                        }
                        else if (target.name == "promoBtn")
                        {

                        }
                        else if (target.name == "cancel")
                        {


                            endGame();
                        }
                        else if (target.name == "restartBtn")
                        {

                            restartGame();
                        }
                        else if (target.name == "menu")
                        {
                            changeScene();
                        }
                        else if (target.name == "levelContinue")
                        {
                            levelUp();
                        }
                        else if (target.name == "levelMenu")
                        {
                            changeScene();
                        }
                        else if(target.name == "startGame")
                        {
                            startGame();
                        }
                        else
                        {
                            // Shrinks the tapped button to nothing so it vanishes at once instead
                            // of waiting for its 1.5 s destroy.
                            target.transform.localScale = new Vector2(0f, 0f);
                            check(hit.transform.gameObject);
                        }
                    }
                }
			}
		}

        // The countdown decreases only while positive and shows whole seconds in the prompt. Once
        // a frame takes it below zero, the next frame ends the game, and functionCalled keeps that
        // from repeating.
        if(startTimeout == true)
        {
            if (timeLeft < 0 && functionCalled == true)
            {
                gameWord.text = "";
                functionCalled = false;
                endGame();
            }

            if (timeLeft > 0) {
            
                timeLeft -= Time.deltaTime;
                gameWord.text = timeLeft.ToString("F0");
            }
        }

        // Turns the background 0.08 degrees per frame, so its speed follows the frame rate.
        GameObject.Find("BG").transform.Rotate(Vector3.forward * 0.08f);
    }
	/// <summary>
	/// Judges a tapped spawned button by its name, using the rule for the active variant. Every
	/// path either scores, costs a life through selectedWrong, or, for a repeat tap on finished
	/// letters, only plays sounds.
	/// </summary>
	void check(GameObject button)
	{
        playMusic("selectedOption");
        if (game == 6)
        {
            
            // "x1", "x2" and "x3" are decoy names; tapping one costs a life.
            if (button.name != "x1" && button.name != "x2" && button.name != "x3")
            {
                if (button.name == "time")
                {

                    // The guard stops a time button from ending the run on the last stage. Before
                    // that, each time button both advances the stage through levelUp and adds 2 to
                    // 5 seconds, since Random.Range with ints excludes the upper bound.
                    if(levelActive < levelId.Length-1)
                    {
                        levelUp();
                    }
                    
                    int addedSeconds = Random.Range(2, 6);
                    print("+" + addedSeconds);
                    timeLeft += addedSeconds;
                    GameObject.Find("addTime").GetComponent<Text>().text = "+" + addedSeconds;
                    iTween.ScaleTo(GameObject.Find("addTime"), iTween.Hash("x", 0.4f, "y", 0.4f, "easeType", "0", "1", "pingPong", "0", 0.01, "speed", 30, "delay", 0.5));
                    iTween.ScaleTo(GameObject.Find("addTime"), iTween.Hash("x", 0, "y", 0, "easeType", "0", "1", "pingPong", "0", 0.01, "speed", 30, "delay", 2));
                }
                else
                {
                    // Reads the prompt and the tapped digit as integers, shows the difference and
                    // adds 7 to 9 points, whatever the digit.
                    int remaining = System.Int32.Parse(gameWord.text) - System.Int32.Parse(button.name);
                    gameWord.text = remaining.ToString();
                    playMusic("selectedRight");
                    score(Random.Range(7, 10));
                }
                
            }
            else
            {
                selectedWrong();
            }

        }
        else if (game == 5)
            {

            if (button.name != "x1" && button.name != "x2" && button.name != "x3")
            {

                // Subtracts the tapped digit from the shown number and scores the same digit. For
                // example, "100" with a tap on 7 becomes 93 and count rises by 7. On the first
                // stage, count therefore passes the threshold of 100 once the number, if never
                // reset by a new prompt, drops below 0.
                int remaining = System.Int32.Parse(gameWord.text) - System.Int32.Parse(button.name);
                gameWord.text = remaining.ToString();
                playMusic("selectedRight");

                score(System.Int32.Parse(button.name));
            }
            else
            {
                selectedWrong();
            }
        }
        else if (game == 4)
        {
            // Compares the tapped digit with the answer stored at the prompt's index. For example,
            // "2+4" at index 1 of stage 15 expects 6. Any other digit costs a life, even after the
            // prompt has been answered.
            if(itemsCal[itemActive] == System.Int32.Parse(button.name))
            {
                // hitChara is cleared by the first right answer, so a second one before the next
                // prompt scores nothing.
                if (hitChara != "")
                {
                    hitChara = "";
                    selectedRight();
                }

                playMusic("selectedRight");
            }
            else
            {
                selectedWrong();
            }


        }
        else if (game == 3)
        {
            string buttonName = button.name;

            if (gameWord.text.Contains(buttonName))
            {
                print(gameWord.text.Contains(buttonName));
                // Tints every copy of the tapped letter. The tag text ("color", "#b1ff00") is all
                // lowercase, so the uppercase letter buttons can never match inside earlier tags.
                string result = gameWord.text.Replace(buttonName, "<color=#b1ff00>" + buttonName + "</color>");
                bool unfound = hitChara.Contains(buttonName);
                // Replace removes all copies of the letter at once. "TREE" therefore needs only
                // three right taps: E leaves "TR", T leaves "R", and R leaves "".
                hitChara = hitChara.Replace(buttonName, "");
                print("Collection=" + hitChara);
                print(result);
                gameWord.text = result;
                playMusic("selectedRight");
                
                print(hitChara.Length);
                // The word counts as complete when this tap finds its last untapped letter.
                if(unfound && hitChara == "")
                {
                    selectedRight();
                }
            }
            else
            {
                selectedWrong();
            }


        }
        else
        {
 
            // Games 1 and 2 use the same letter-tinting flow in white. Their prompts are single
            // characters, so one right tap completes the prompt.
            string buttonName = button.name;

            if (gameWord.text.Contains(buttonName))
            {

                string result = gameWord.text.Replace(buttonName, "<color=#ffffffff>" + buttonName + "</color>");
                bool unfound = hitChara.Contains(buttonName);
                hitChara = hitChara.Replace(buttonName, "");
                gameWord.text = result;
                playMusic("selectedRight");
                

                    if (unfound && hitChara == "")
                    {
                        selectedRight();
                    }
                


            }
            else
            {
                selectedWrong();
            }

        }

    }
    /// <summary>
    /// Handles a finished prompt. It adds 4 to 7 points, plays particles and a grow-and-tilt tween,
    /// and restarts the item timer so the next prompt comes 0.5 s later and the full itemloop
    /// interval starts again.
    /// </summary>
    void selectedRight()
    {

        GameObject.Find("effect").GetComponent<ParticleSystem>().Play();
        score(Random.Range(4, 8));
        CancelInvoke("createItems");
        iTween.ScaleTo(gameWord.gameObject, iTween.Hash("x", 20, "y", 20, "easeType", "0", "1", "pingPong", "0", 0.01, "speed", 30));
        iTween.RotateTo(gameWord.gameObject, iTween.Hash("z", 45, "looptype", "0", "easetype", "0", "speed", 80));

        InvokeRepeating("createItems", 0.5F, itemloop);
        playMusic("selectedRight");
        subtract = 0;
    }
    /// <summary>
    /// Handles a wrong tap. The oops sign and the prompt are checked first because endGame destroys
    /// them. The prompt shrinks away and returns at 2.3 s, and then a life is taken.
    /// </summary>
    void selectedWrong()
    {
        if (GameObject.Find("oops"))
        {
            iTween.ScaleTo(GameObject.Find("oops"), iTween.Hash("x", 2.6, "y", 2.6, "delay", 0.4));
            iTween.ScaleTo(GameObject.Find("oops"), iTween.Hash("x", 0, "y", 0, "delay", 2));
        }
        if (gameWord)
        {
            iTween.ScaleTo(gameWord.gameObject, iTween.Hash("x", 0, "y", 0, "easeType", "", "delay", 0.1));
            iTween.ScaleTo(gameWord.gameObject, iTween.Hash("x", 2.6, "y", 2.6, "delay", 2.3));
        }
        playerOut();
            playMusic("buzz");
    }

	/// <summary>
	/// Takes one dot per call: "..." becomes "..", then ".", then "". The third miss clears hasLife
	/// and ends the run. With the text already empty, only the sound plays.
	/// </summary>
	void playerOut()
	{
        if (lifes.text == "...")
        {
            lifes.text = "..";
        }
        else if (lifes.text == "..")
        {
            lifes.text = ".";
        }
        else if (lifes.text == ".")
        {
            lifes.text = "";
            hasLife = false;
            endGame();
        }
        playMusic("out");
    }

	/// <summary>
	/// Shows the final score, saves the best and loads the menu after 3 s, like endGame. Unlike
	/// endGame it only shrinks the prompt instead of destroying it, and it leaves the oops and
	/// seconds objects in place.
	/// </summary>
	public void lost()
	{
		
		iTween.MoveTo(GameObject.Find("promoShow"), iTween.Hash("x", 0, "y", -22, "delay", 0.1));
		iTween.ScaleTo(gameWord.gameObject, iTween.Hash("x", 0, "y", 0, "delay", 1));
		CancelInvoke("createItems");
		CancelInvoke("createButtons");
        GameObject.Find("currentScore").GetComponent<Text>().text = count.ToString();

        scoreText.text = "You Scored";
        iTween.ScaleTo(scoreText.gameObject, iTween.Hash("x", 1, "y", 1, "delay", 1));

        iTween.ScaleTo(GameObject.Find("currentScore"), iTween.Hash("x", 2, "y", 2, "delay", 1.5));

        getSave();

        Invoke("changeScene", 3f);
	}

	/// <summary>
	/// Keeps one best score per variant under "BestScore" plus the game number; PlayerPrefs.GetInt
	/// returns 0 when the key is absent. It shows the stored best first and replaces it if beaten.
	/// For example, a stored 120 and a count of 150 show "BEST 150" and save 150.
	/// </summary>
	void getSave()
	{
        string key = "BestScore" + game;
        bestScore.text = "BEST " + PlayerPrefs.GetInt(key);
        iTween.ScaleTo(bestScore.gameObject, iTween.Hash("x", 1, "y", 1, "delay", 2));

        iTween.ScaleTo(bestScore.gameObject, iTween.Hash("x", 0, "y", 0, "delay", 5.5));
        if (PlayerPrefs.GetInt(key) < count)
		{
			bestScore.text = "BEST " + count;
            PlayerPrefs.SetInt(key, count);
        }
	}

	void changeScene(){
		SceneManager.LoadScene("gameState");
	}

	/// <summary>
	/// Adds the points and shows the total. A total of zero or below is shown as "0" and count is
	/// reset to 0, so the score never goes negative.
	/// </summary>
	void score(int hit)
	{
        count += hit;

        if (count > 0)
        {

            Scores.text = count.ToString();
        }
        else
        {
            Scores.text = "0";
            count = 0;
        }
     
        playMusic("pointsPlus");
    
	}


	void playMusic(string sound)
	{
        // One AudioSource on option plays every sound; PlayOneShot lets overlapping sounds play
        // together.
        AudioSource audioSource = option.GetComponent<AudioSource>();
        // Adds an AudioSource to option if it has none, so the first sound does not fail.
        if (!audioSource)
        {
            audioSource = option.AddComponent<AudioSource>();
        }
		audioSource.PlayOneShot(Resources.Load<AudioClip>("audio/" + sound));
    
    }

}
