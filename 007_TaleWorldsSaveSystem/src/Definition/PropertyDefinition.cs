/*
 * Wraps the PropertyInfo of one saved property. GetValue calls a reader delegate set through
 * InitializeForAutoGeneration when there is one, and otherwise reads the property by reflection.
 */
using System;
using System.Reflection;

namespace TaleWorlds.SaveSystem.Definition
{
	/// <summary>
	/// A property marked [SaveableProperty].
	/// </summary>
	public class PropertyDefinition : MemberDefinition
	{
		public PropertyInfo PropertyInfo { get; private set; }

		public GetPropertyValueDelegate GetPropertyValueMethod { get; private set; }

		public PropertyDefinition(PropertyInfo propertyInfo, MemberTypeId id) : base(propertyInfo, id)
		{
			PropertyInfo = propertyInfo;
		}

		public override Type GetMemberType()
		{
			return PropertyInfo.PropertyType;
		}

		public override object GetValue(object target)
		{
			// The delegate is null after construction, or after being given null, and in that case
			// PropertyInfo.GetValue does the read.
			return GetPropertyValueMethod != null ? GetPropertyValueMethod(target) : PropertyInfo.GetValue(target);
		}

		public void InitializeForAutoGeneration(GetPropertyValueDelegate getPropertyValueMethod)
		{
			GetPropertyValueMethod = getPropertyValueMethod;
		}
	}
}
