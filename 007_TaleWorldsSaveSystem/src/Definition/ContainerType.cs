namespace TaleWorlds.SaveSystem.Definition
{
	/// <summary>
	/// The containers the save system saves; the numbers are part of the container ids' text form.
	/// </summary>
	public enum ContainerType
	{
		List = 1,
		Dictionary = 2,
		Array = 3,
		Queue = 4
	}
}
