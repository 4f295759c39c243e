namespace TaleWorlds.SaveSystem.Definition
{
	/// <summary>
	/// Names a saved member within its type: the level of the class that declares it (System.Object
	/// is 1, a class derived from it 2, ...) and the member's local save id, so that a base class
	/// and a derived class may use the same local ids.
	/// </summary>
	public struct MemberTypeId
	{
		public byte TypeLevel;

		public short LocalSaveId;

		public MemberTypeId(byte typeLevel, short localSaveId)
		{
			TypeLevel = typeLevel;
			LocalSaveId = localSaveId;
		}
	}
}
