/*
 * Wraps an existing property descriptor and forwards every value, type and metadata query to it.
 * Only DisplayName changes, so a property grid can show a name taken from
 * PropertyDisplayNameAttribute instead of the property name.
 */
using System;
using System.ComponentModel;

namespace KsAPI
{
	/// <summary>
	/// PropertyDisplayNameAttributeの表示名でプロパティを表示するための記述子
	/// </summary>
	public class PropertyDisplayPropertyDescriptor : PropertyDescriptor
	{
		private PropertyDescriptor oneProperty;

		public PropertyDisplayPropertyDescriptor(PropertyDescriptor desc) : base(desc)
		{
			// Stored so each override can delegate to it. Every member dereferences it, so desc
			// must not be null.
			oneProperty = desc;
		}

		public override string DisplayName
		{
			get
			{
				// Looks the attribute up on the wrapped descriptor. When the lookup gives null,
				// the wrapped descriptor's own display name is returned, so unmarked properties
				// show unchanged.
				PropertyDisplayNameAttribute attrib = (PropertyDisplayNameAttribute)oneProperty.Attributes[typeof(PropertyDisplayNameAttribute)];
				if (attrib != null)
				{
					return attrib.PropertyDisplayName;
				}
				return oneProperty.DisplayName;
			}
		}

		public override bool CanResetValue(object component)
		{
			return oneProperty.CanResetValue(component);
		}

		public override Type ComponentType
		{
			get { return oneProperty.ComponentType; }
		}

		public override object GetValue(object component)
		{
			return oneProperty.GetValue(component);
		}

		public override string Description
		{
			get { return oneProperty.Description; }
		}

		public override string Category
		{
			get { return oneProperty.Category; }
		}

		public override bool IsReadOnly
		{
			get { return oneProperty.IsReadOnly; }
		}

		public override void ResetValue(object component)
		{
			oneProperty.ResetValue(component);
		}

		public override bool ShouldSerializeValue(object component)
		{
			return oneProperty.ShouldSerializeValue(component);
		}

		public override void SetValue(object component, object value)
		{
			oneProperty.SetValue(component, value);
		}

		public override Type PropertyType
		{
			get { return oneProperty.PropertyType; }
		}
	}
}
