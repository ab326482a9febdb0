/*
 * Shows the latest Unity log message in a UILabel: while enabled, the log callback stores each
 * message, and Update copies it to the label every frame.
 */
using UnityEngine;

public class DebugUI : MonoBehaviour {
	
	public GameObject debugText;
	private UILabel label;
	
    string output = string.Empty;
    string stack = string.Empty;
    
    void OnEnable()
    {
        Application.RegisterLogCallback(HandleLog);
    }
    void OnDisable()
    {
        Application.RegisterLogCallback(null);
    }
    void HandleLog(string logString, string stackTrace, LogType type)
    {
        // Each message replaces the previous one, so only the newest is shown.
        output = logString;
        stack = stackTrace;
    }

	private void Start () {
		label = debugText.GetComponent<UILabel>();
	}
	
	private void Update () {
		label.text = output;
	}
}
