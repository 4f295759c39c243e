using System;
using System.Reflection;

namespace TaleWorlds.SaveSystem.Definition
{
	/// <summary>
	/// One saved property or field of a type.
	/// </summary>
	public abstract class MemberDefinition
	{
		public MemberTypeId Id { get; private set; }

		public MemberInfo MemberInfo { get; private set; }

		protected MemberDefinition(MemberInfo memberInfo, MemberTypeId id)
		{
			MemberInfo = memberInfo;
			Id = id;
		}

		public abstract Type GetMemberType();

		/// <summary>
		/// Reads the member through its generated reader, or by reflection where no code was
		/// generated for it.
		/// </summary>
		public abstract object GetValue(object target);
	}
}
