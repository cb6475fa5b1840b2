using UnityEngine;

/// <summary>
/// Interface for gaze events.
/// </summary>
public interface IGvrGazeResponder
{
	/// <summary>
	/// Called when the gaze enters this game object.
	/// </summary>
	void OnGazeEnter();

    /// <summary>
    /// Called when the gaze exits this game object.
    /// </summary>
    void OnGazeExit();

    /// <summary>
    /// Called when gaze is released on this game object
    /// or after a designated delay. 
    /// </summary>
    void OnGazeTrigger();
}
