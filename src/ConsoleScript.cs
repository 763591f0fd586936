/*
 * Runs a developer console: the C key flips a cheat flag, typed commands come from an input field
 * or the on-screen keyboard, and output gathers in a size-capped string. Init must run before the
 * other methods, as it sets the shared instance and finds the command field.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using EGU = EGUtils;
using UnityEngine.SceneManagement;

public class ConsoleScript : MonoBehaviour
{
    internal bool bCheatOn; //press C to toggle

    #region Mobile console handling
    /// <summary>
    /// Count of submits since the last value change or keyboard open; OnConsoleSubmit uses it to
    /// decide whether to run the command.
    /// </summary>
    int submitCount;

    InputField consoleInputCmdField;
    EditDataInAddress consoleDebugDataField;
    TouchScreenKeyboard consoleMobileKeyboard;
    #endregion
    string outputStr;

    MainScript mSC;

    static ConsoleScript currentInstance;
    public static ConsoleScript instance
    {
        get { return currentInstance; }
        private set { currentInstance = value; }
    }

    #region Unity Functions & void start
    void Start()
    {
        Init();
    }

    void Update()
    {
        CheckToggleKey();
        UpdateConsole();
    }

    void Init()
    {
        instance = this;
        bCheatOn = false;
        consoleMobileKeyboard = null;
        outputStr = string.Empty;
        mSC = FindObjectOfType<MainScript>();

        // Scans direct children only; if several carry an InputField, the last one becomes the
        // command field.
        for (int i = 0; i < transform.childCount; i++)
        {
            Transform t = transform.GetChild(i);
            var inp = t.GetComponent<InputField>();
            var dt = t.GetComponent<EditDataInAddress>();
            if(inp!=null) {
                consoleInputCmdField = inp;
            }
            else if(dt!=null) {
                consoleDebugDataField = dt;
            }
        }

        consoleInputCmdField.onValueChanged.AddListener(OnConsoleValueChanged);
        var submit = new EventTrigger.Entry { eventID = EventTriggerType.Submit };
        submit.callback.AddListener(OnConsoleSubmit);
        consoleInputCmdField.gameObject.AddComponent<EventTrigger>().triggers.Add(submit);
    }
    #endregion

    #region Calls & Interface with Console also mobile console handling (so it can decide to show stuff on screen rather than on some console in the Designer)
    internal void OnClickConsoleBtn()
    {
        submitCount = 0;
        consoleMobileKeyboard = TouchScreenKeyboard.Open(consoleInputCmdField.text,TouchScreenKeyboardType.Default,true);
    }

    void OnClickConsoleEnter()
    {
        // Leading spaces are removed so the first word is the command name, matched
        // case-insensitively through ToUpper.
        string cmd = consoleInputCmdField.text.TrimStart(' ');
        string[] cmdArgs = cmd.Split(' ');

        if (cmdArgs.Length > 0)
        {
            switch (cmdArgs[0].ToUpper())
            {
                default:
                    break;
            }

            consoleInputCmdField.text = string.Empty;
            consoleInputCmdField.Select();
        }
    }

    internal void OutputText(string s, bool c = false)
    {
        outputStr += s + '\n';
        // Once the log passes 5000 characters, only its last 2500 are kept, e.g. 5010 characters
        // shrink to 2500.
        if (outputStr.Length > 5000)
            outputStr = outputStr.Substring(outputStr.Length - 2500);
        // With c set, the log is replaced by just this line.
        if (c)
        {
            outputStr = s + '\n';
            return;
        }
    }

    void UpdateConsole()
    {
    }

    void CheckToggleKey()
    {
        if (Input.GetKeyDown(KeyCode.C))
        {
            bCheatOn = !bCheatOn;
            OutputText("Cheat animal is " + (bCheatOn ? "Enabled" : "Disabled"));
        }
    }
    #endregion

    #region Consolehandling for stupid mobile keyboard...
    void OnConsoleSubmit(BaseEventData x)
    {
        submitCount++;
        // Only the second consecutive submit is skipped; a third runs the command again.
        if (submitCount == 2) return;
        OnClickConsoleEnter();
    }

    void OnConsoleValueChanged(string val)
    {
        submitCount = 0;
        consoleInputCmdField.text = val;
    }
    #endregion
}
