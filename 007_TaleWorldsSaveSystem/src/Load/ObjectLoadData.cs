namespace TaleWorlds.SaveSystem.Load
{
	/// <summary>
	/// What the loader knows of one object it reads back; resolvers receive it with the object.
	/// </summary>
	public class ObjectLoadData
	{
	}
}
