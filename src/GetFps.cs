using UnityEngine;
using UnityEngine.UI;

public class GetFps : MonoBehaviour
{
    Text fpsText;
    void Start()
    {
        fpsText = GetComponent<Text>();
    }

    // Update is called once per frame
    void Update()
    {
        // Shows the rate for the last frame only, rounded up: a deltaTime of 0.016 s gives 1/0.016
        // = 62.5, displayed as 63.
        fpsText.text = string.Empty + Mathf.Ceil(1 / Time.deltaTime); 
    }
}
