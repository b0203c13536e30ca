using System.Collections;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Types message into the Text on this object one letter at a time while enabled. Turned off and on
/// again, it starts over from the first letter.
/// </summary>
[RequireComponent(typeof(Text))]
public class TextTyper : MonoBehaviour
{
    public string message;

    private Text messageText;

    private void OnEnable()
    {
        messageText = GetComponent<Text>();
        StartCoroutine(TypeText());
    }

    private void OnDisable()
    {
        // Disabling a script does not stop its coroutines, so the run is stopped here and no
        // earlier run keeps writing once the typer starts over.
        StopAllCoroutines();
    }

    private IEnumerator TypeText()
    {
        messageText.text = string.Empty;
        foreach (char letter in message)
        {
            messageText.text += letter;
            // The pause is in scaled time, so a paused game also pauses the typing.
            yield return new WaitForSeconds(0.05f);
        }
    }
}
