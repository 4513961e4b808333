/// <summary>
/// The states of people and cars. The tree assets hold them as ints, so no value is named here.
/// </summary>
public class StateEnum
{
	public enum HumanState { }

	public enum CarState { }
}
