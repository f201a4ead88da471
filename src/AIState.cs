/// <summary>
/// Unity stores enum fields as numbers, so keep these values when adding members.
/// </summary>
public enum AIState {
	Idle = 0,
	Patrol = 1,
	Attacking = 2,
	TurnPosition = 3
}
