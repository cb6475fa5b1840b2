using UnityEngine;

/// <summary>
/// Abstraction for Time.* This way we can also enable time to run backwards by simply changing the Implementation.
/// </summary>
public interface ITimeHelper  {
	/// <summary>
	/// Declared apart from the getters, so implementations may refresh cached values here.
	/// </summary>
	void Update();
	float CurrentTime {get;}
	float DeltaTime{get;}
}
