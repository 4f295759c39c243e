/*
 * Wraps the FieldInfo of one saved field. GetValue prefers a reader delegate set through
 * InitializeForAutoGeneration and otherwise reads the field by reflection.
 */
using System;
using System.Reflection;

namespace TaleWorlds.SaveSystem.Definition
{
	/// <summary>
	/// A field marked [SaveableField].
	/// </summary>
	public class FieldDefinition : MemberDefinition
	{
		public FieldInfo FieldInfo { get; private set; }

		public GetFieldValueDelegate GetFieldValueMethod { get; private set; }

		public FieldDefinition(FieldInfo fieldInfo, MemberTypeId id) : base(fieldInfo, id)
		{
			FieldInfo = fieldInfo;
		}

		public override Type GetMemberType()
		{
			return FieldInfo.FieldType;
		}

		public override object GetValue(object target)
		{
			// Until InitializeForAutoGeneration runs, or when it is given null, the delegate is
			// null and FieldInfo.GetValue does the read.
			return GetFieldValueMethod != null ? GetFieldValueMethod(target) : FieldInfo.GetValue(target);
		}

		public void InitializeForAutoGeneration(GetFieldValueDelegate getFieldValueMethod)
		{
			GetFieldValueMethod = getFieldValueMethod;
		}
	}
}
