/*
 * Lays out the on-screen control buttons and the pause, game-over and mission-successful menus on
 * every frame, working out each position again from the current screen size. The control buttons
 * sit on a 20 by 20 grid whose cell size is screenwidth by screenheight. The menus are placed
 * around the screen centre, with most offsets taken from Screen.height. Each element is found by
 * name under one of four child groups, and its position is copied, given new x and y, and written
 * back, so z is kept. The child names must match the hierarchy exactly: if a child is missing,
 * Find returns null and the .gameObject access throws, which stops the rest of that frame's
 * layout.
 */
using UnityEngine;
public class GUI_script : MonoBehaviour
{
    /// <summary>
    /// Width of one grid column. Screen.width / 20 is integer division done before the value
    /// becomes a float, so a 1366-pixel screen gives 68, not 68.3.
    /// </summary>
    private float screenwidth;
    /// <summary>
    /// Read again each frame in Update, so a resolution or orientation change is picked up by these
    /// cells.
    /// </summary>
    private float screenheight;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // On a 1920 by 1080 screen the cells are 96 by 54. The worked positions below use these
        // values.
        screenwidth = Screen.width/20;
        screenheight = Screen.height/20;
        // Control Button

        // Left button
        GameObject leftbutton = transform.Find("Control button").Find("Left").gameObject;
        // Vector3 is a struct, so the copy is changed and then assigned back to
        // transform.position, with z left as it was. The left button lands at (96, 108).
        Vector3 leftbuttonpos = leftbutton.transform.position;
        leftbuttonpos.x = screenwidth;
        leftbuttonpos.y = 2*screenheight;
        leftbutton.transform.position = leftbuttonpos;

        // Right button
        GameObject rightbutton = transform.Find("Control button").Find("Right").gameObject;
        Vector3 rightbuttonpos = rightbutton.transform.position;
        // Placed 3.5 columns from the left on the same row as the left button, at (336, 108).
        rightbuttonpos.x = 3.5f*screenwidth;
        rightbuttonpos.y = 2*screenheight;
        rightbutton.transform.position = rightbuttonpos;

        // joint hook
        GameObject jointhookbutton = transform.Find("Control button").Find("jointhook").gameObject;
        Vector3 jointhookbuttonpos = jointhookbutton.transform.position;
        // Placed 17.7 columns across and 9 rows up, at (1699.2, 486), above the joint cluster that
        // follows.
        jointhookbuttonpos.x = 17.7f*screenwidth;
        jointhookbuttonpos.y = 9*screenheight;
        jointhookbutton.transform.position = jointhookbuttonpos;

        // joint 1 Up
        GameObject joint1Upbutton = transform.Find("Control button").Find("joint1Up").gameObject;
        Vector3 joint1Upbuttonpos = joint1Upbutton.transform.position;
        // The joint buttons below are centred on column 18, which is x 1728 at 1920 wide. joint1Up
        // sits at y 378 and joint1Down at y 54.
        joint1Upbuttonpos.x = 18*screenwidth;
        joint1Upbuttonpos.y = 7*screenheight;
        joint1Upbutton.transform.position = joint1Upbuttonpos;

        // joint 1 Down
        GameObject joint1Downbutton = transform.Find("Control button").Find("joint1Down").gameObject;
        Vector3 joint1Downbuttonpos = joint1Downbutton.transform.position;
        joint1Downbuttonpos.x = 18*screenwidth;
        joint1Downbuttonpos.y = 1*screenheight;
        joint1Downbutton.transform.position = joint1Downbuttonpos;

        // joint 2 Left Up
        GameObject jointleftUpbutton = transform.Find("Control button").Find("jointleftUp").gameObject;
        Vector3 jointleftUpbuttonpos = jointleftUpbutton.transform.position;
        // Offsets from column 18 are multiples of screenheight, not screenwidth, so the cluster
        // keeps square spacing on any aspect ratio: 1728 - 108 = 1620, at y 324.
        jointleftUpbuttonpos.x = 18*screenwidth - 2*screenheight;
        jointleftUpbuttonpos.y = 6*screenheight;
        jointleftUpbutton.transform.position = jointleftUpbuttonpos;

        // joint 1 Left Down
        GameObject jointleftDownbutton = transform.Find("Control button").Find("jointleftDown").gameObject;
        // The starting value comes from the joint 1 Down button, but only its z is kept, because x
        // and y are replaced next.
        Vector3 jointleftDownbuttonpos = joint1Downbutton.transform.position;
        jointleftDownbuttonpos.x = 18*screenwidth - 2*screenheight;
        jointleftDownbuttonpos.y = 2*screenheight;
        jointleftDownbutton.transform.position = jointleftDownbuttonpos;

        // joint 2 Right Up
        GameObject jointrightUpbutton = transform.Find("Control button").Find("jointrightUp").gameObject;
        Vector3 jointrightUpbuttonpos = jointrightUpbutton.transform.position;
        // Mirrors the left-up button on the other side: 1728 + 108 = 1836, at y 324.
        jointrightUpbuttonpos.x = 18*screenwidth + 2*screenheight;
        jointrightUpbuttonpos.y = 6*screenheight;
        jointrightUpbutton.transform.position = jointrightUpbuttonpos;

        // joint 1 Right Down
        GameObject jointrightDownbutton = transform.Find("Control button").Find("jointrightDown").gameObject;
        // As with the left-down button, only z is taken from the joint 1 Down button. Here x is
        // 1836 and y is 108.
        Vector3 jointrightDownbuttonpos = joint1Downbutton.transform.position;
        jointrightDownbuttonpos.x = 18*screenwidth + 2*screenheight;
        jointrightDownbuttonpos.y = 2*screenheight;
        jointrightDownbutton.transform.position = jointrightDownbuttonpos;

        // joint 2 Up
        GameObject joint2Upbutton = transform.Find("Control button").Find("joint2Up").gameObject;
        Vector3 joint2Upbuttonpos = joint2Upbutton.transform.position;
        // joint2Up and joint2Down sit three rows' height on either side of column 18 at row 4, at
        // x 1890 and 1566, both at y 216.
        joint2Upbuttonpos.x = 18*screenwidth + 3*screenheight;
        joint2Upbuttonpos.y = 4*screenheight;
        joint2Upbutton.transform.position = joint2Upbuttonpos;

        // joint2 Down
        GameObject joint2Downbutton = transform.Find("Control button").Find("joint2Down").gameObject;
        Vector3 joint2Downbuttonpos = joint2Downbutton.transform.position;
        joint2Downbuttonpos.x = 18*screenwidth - 3*screenheight;
        joint2Downbuttonpos.y = 4*screenheight;
        joint2Downbutton.transform.position = joint2Downbuttonpos;

        // joint 3 Up
        GameObject joint3Upbutton = transform.Find("Control button").Find("joint3Up").gameObject;
        // The size is fixed at 53 by 53 and set again every frame, so unlike the positions it does
        // not scale with the screen.
        joint3Upbutton.GetComponent<RectTransform>().sizeDelta = new Vector2(53, 53);
        Vector3 joint3Upbuttonpos = joint3Upbutton.transform.position;
        joint3Upbuttonpos.x = screenwidth;
        // Placed at row 10, one column in, at (96, 540). joint3Down below sits at row 6.5, which
        // is y 351.
        joint3Upbuttonpos.y = 10*screenheight;
        joint3Upbutton.transform.position = joint3Upbuttonpos;

        // joint 3 Down
        GameObject joint3Downbutton = transform.Find("Control button").Find("joint3Down").gameObject;
        joint3Downbutton.GetComponent<RectTransform>().sizeDelta = new Vector2(53, 53);
        Vector3 joint3Downbuttonpos = joint3Downbutton.transform.position;
        joint3Downbuttonpos.x = screenwidth;
        joint3Downbuttonpos.y = 6.5f*screenheight;
        joint3Downbutton.transform.position = joint3Downbuttonpos;

        // Switch
        GameObject switchbutton = transform.Find("Control button").Find("Switch").gameObject;
        Vector3 switchbuttonpos = switchbutton.transform.position;
        // Inset half a row from both the left and top edges, using screenheight for both so the
        // inset is square: (27, 1053).
        switchbuttonpos.x = screenheight/2;
        switchbuttonpos.y = Screen.height - screenheight/2;
        switchbutton.transform.position = switchbuttonpos;

        // joystick
        GameObject joystick = transform.Find("Control button").Find("joystick").gameObject;
        Vector3 joystickpos = joystick.transform.position;
        // Uses the same formula that Joystick.Start uses for its start position, giving (1699.2,
        // 216).
        joystickpos.x = 17.7f*screenwidth;
        joystickpos.y = 4*screenheight;
        joystick.transform.position = joystickpos;
        
        
        // Pause Menu

        // bg
        GameObject pausebg = transform.Find("Pause Menu").Find("background").gameObject;
        Vector3 pausebgpos = pausebg.transform.position;
        // Screen.width / 2 and Screen.height / 2 are integer divisions, so a 1367-pixel width
        // centres at 683.
        pausebgpos.x = Screen.width/2;
        pausebgpos.y = Screen.height/2;
        pausebg.transform.position = pausebgpos;

        // title
        GameObject pausetitle = transform.Find("Pause Menu").Find("paused_title").gameObject;
        Vector3 pausetitlepos = pausetitle.transform.position;
        pausetitlepos.x = Screen.width/2;
        // The title rises by Screen.height / 7, also integer division: 540 + 154 = 694.
        pausetitlepos.y = Screen.height/2 + Screen.height/7;
        pausetitle.transform.position = pausetitlepos;

        // resume
        GameObject resume = transform.Find("Pause Menu").Find("resume").gameObject;
        Vector3 resumepos = resume.transform.position;
        // Resume, restart and main menu share y 540 - 180 = 360. They are spaced Screen.height / 3
        // (360) to each side of centre, at x 1320, 960 and 600.
        resumepos.x = Screen.width/2 + Screen.height/3;
        resumepos.y = Screen.height/2 - Screen.height/6;
        resume.transform.position = resumepos;

        // Restart
        GameObject restart = transform.Find("Pause Menu").Find("restart").gameObject;
        Vector3 restartpos = restart.transform.position;
        restartpos.x = Screen.width/2;
        restartpos.y = Screen.height/2 - Screen.height/6;
        restart.transform.position = restartpos;

        // Main Menu
        GameObject mainmenu = transform.Find("Pause Menu").Find("mainmenu").gameObject;
        Vector3 mainmenupos = mainmenu.transform.position;
        mainmenupos.x = Screen.width/2 - Screen.height/3;
        mainmenupos.y = Screen.height/2 - Screen.height/6;
        mainmenu.transform.position = mainmenupos;

        // Sound button
        GameObject pausesound = transform.Find("Pause Menu").Find("sound").gameObject;
        Vector3 pausesoundpos = pausesound.transform.position;
        // This is float division: 1080 / 2.25 = 480, so the sound button sits at (1440, 540).
        pausesoundpos.x = Screen.width/2 + Screen.height/2.25f;
        pausesoundpos.y = Screen.height/2;
        pausesound.transform.position = pausesoundpos;

        // bg
        GameObject gameoverbg = transform.Find("Gameover Menu").Find("background").gameObject;
        // The starting value is read from the pause background. Only its z is kept, and x and y
        // are set to the screen centre.
        Vector3 gameoverbgpos = pausebg.transform.position;
        gameoverbgpos.x = Screen.width/2;
        gameoverbgpos.y = Screen.height/2;
        gameoverbg.transform.position = gameoverbgpos;

        // Gameover title
        GameObject gameoverTitle = transform.Find("Gameover Menu").Find("gameover_title").gameObject;
        Vector3 gameoverTitlepos = gameoverTitle.transform.position;
        gameoverTitlepos.x = Screen.width/2;
        // The title sits at 540 + 1080 / 12 = 630.
        gameoverTitlepos.y = Screen.height/2 + Screen.height/12;
        gameoverTitle.transform.position = gameoverTitlepos;

        // Gameover Restart
        GameObject gameoverRestart = transform.Find("Gameover Menu").Find("restart").gameObject;
        Vector3 gameoverRestartpos = gameoverRestart.transform.position;
        // Screen.height / 3f is float division. Restart sits at (1176, 360), 216 right of centre,
        // and main menu at (852, 360), 108 left of centre.
        gameoverRestartpos.x = Screen.width/2 + Screen.height/5;
        gameoverRestartpos.y = Screen.height/3f;
        gameoverRestart.transform.position = gameoverRestartpos;

        // Gameover Main Menu
        GameObject gameoverMainmenu = transform.Find("Gameover Menu").Find("mainmenu").gameObject;
        Vector3 gameovermainmenupos = gameoverMainmenu.transform.position;
        gameovermainmenupos.x = Screen.width/2 - Screen.height/10;
        gameovermainmenupos.y = Screen.height/3f;
        gameoverMainmenu.transform.position = gameovermainmenupos;

        // Mission Successful bg
        GameObject MissionSuccessfulbg = transform.Find("Mission Successful Menu").Find("background").gameObject;
        // As for the game-over background, only z is taken from the pause background.
        Vector3 MissionSuccessfulbgpos = pausebg.transform.position;
        MissionSuccessfulbgpos.x = Screen.width/2;
        MissionSuccessfulbgpos.y = Screen.height/2;
        MissionSuccessfulbg.transform.position = MissionSuccessfulbgpos;

        // Mission Successful title
        GameObject MissiontitleSuccessful = transform.Find("Mission Successful Menu").Find("missionsuccessful_title").gameObject;
        Vector3 MissiontitleSuccessfulpos = MissiontitleSuccessful.transform.position;
        MissiontitleSuccessfulpos.x = Screen.width/2;
        // 1080 / 11 truncates to 98, so the title sits at y 638.
        MissiontitleSuccessfulpos.y = Screen.height/2 + Screen.height/11;
        MissiontitleSuccessful.transform.position = MissiontitleSuccessfulpos;

        // Mission Successful Restart
        GameObject MissionSuccessfulRestart = transform.Find("Mission Successful Menu").Find("restart").gameObject;
        Vector3 MissionSuccessfulRestartpos = MissionSuccessfulRestart.transform.position;
        // Restart, main menu and next level share y Screen.height / 3, which is integer 360, at x
        // 600, 960 and 1320.
        MissionSuccessfulRestartpos.x = Screen.width/2 - Screen.height/3;
        MissionSuccessfulRestartpos.y = Screen.height/3;
        MissionSuccessfulRestart.transform.position = MissionSuccessfulRestartpos;

        // Mission Successful Main Menu
        GameObject MissionSuccessfulMainmenu = transform.Find("Mission Successful Menu").Find("mainmenu").gameObject;
        Vector3 MissionSuccessfulmainmenupos = MissionSuccessfulMainmenu.transform.position;
        MissionSuccessfulmainmenupos.x = Screen.width/2;
        MissionSuccessfulmainmenupos.y = Screen.height/3;
        MissionSuccessfulMainmenu.transform.position = MissionSuccessfulmainmenupos;

        // Mission Successful next level
        GameObject MissionSuccessfulnextlevel = transform.Find("Mission Successful Menu").Find("next_level").gameObject;
        Vector3 MissionSuccessfulnextlevelpos = MissionSuccessfulnextlevel.transform.position;
        MissionSuccessfulnextlevelpos.x = Screen.width/2 + Screen.height/3;
        MissionSuccessfulnextlevelpos.y = Screen.height/3;
        MissionSuccessfulnextlevel.transform.position = MissionSuccessfulnextlevelpos;

        // Mission Successful like button
        GameObject MissionSuccessfullike = transform.Find("Mission Successful Menu").Find("like").gameObject;
        Vector3 MissionSuccessfullikepos = MissionSuccessfullike.transform.position;
        // Float divisions place the like button at x 960 + 432 = 1392 and y 540 + 196.4 = 736.4.
        MissionSuccessfullikepos.x = Screen.width/2 + Screen.height/2.5f;
        MissionSuccessfullikepos.y = Screen.height/2 + Screen.height/5.5f;
        MissionSuccessfullike.transform.position = MissionSuccessfullikepos;
    }
}
