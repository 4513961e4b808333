// Stand-in for Behavior Designer's task attributes (BehaviorDesigner.Runtime.Tasks) and FloatSlider (BehaviorDesigner.Runtime.ObjectDrawers): editor information only, nothing reads it.
using System;

namespace BehaviorDesigner.Runtime.Tasks
{
	/// <summary>
	/// This stub drops the category, while Behavior Designer's attribute keeps it for its editor.
	/// </summary>
	public class TaskCategoryAttribute : Attribute
	{
		public TaskCategoryAttribute(string category) { }
	}

	public class TaskDescriptionAttribute : Attribute
	{
		public TaskDescriptionAttribute(string description) { }
	}

	public class TaskIconAttribute : Attribute
	{
		public TaskIconAttribute(string iconPath) { }
	}

	public class HelpURLAttribute : Attribute
	{
		public HelpURLAttribute(string url) { }
	}

	public class RequiredComponentAttribute : Attribute
	{
		public RequiredComponentAttribute(Type componentType) { }
	}

	public class TooltipAttribute : Attribute
	{
		public TooltipAttribute(string tooltip) { }
	}

	public class RequiredFieldAttribute : Attribute { }

	public class SharedRequiredAttribute : Attribute { }

	public class InheritedFieldAttribute : Attribute { }
}

namespace BehaviorDesigner.Runtime.ObjectDrawers
{
	public class FloatSliderAttribute : Attribute
	{
		public FloatSliderAttribute(float min, float max) { }
	}
}
