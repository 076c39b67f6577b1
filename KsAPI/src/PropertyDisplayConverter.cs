/*
 * PropertyDisplayNameAttribute tags a property with display text. PropertyDisplayConverter reports
 * that it supplies properties and wraps each of the instance's descriptors in a
 * PropertyDisplayPropertyDescriptor.
 */
using System;
using System.ComponentModel;
using System.Reflection;

namespace KsAPI
{
	/// <summary>
	/// プロパティの項目を表示名で表示するための属性
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	public class PropertyDisplayNameAttribute : Attribute
	{
		private string myPropertyDisplayName;

		public PropertyDisplayNameAttribute(string name)
		{
			myPropertyDisplayName = name;
		}

		public string PropertyDisplayName
		{
			get
			{
				return myPropertyDisplayName;
			}
		}
	}
	
	/// <summary>
	/// プロパティの項目を表示名で表示するためのコンバータ
	/// </summary>
	public class PropertyDisplayConverter : TypeConverter
	{
		public PropertyDisplayConverter()
		{
		}

		public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object instance, Attribute[] filters)
		{
			PropertyDescriptorCollection baseColl = new PropertyDescriptorCollection(null);
			// Passing true skips any custom type descriptor on the instance, so the list comes
			// from the type's own members, narrowed by filters.
			PropertyDescriptorCollection collection = TypeDescriptor.GetProperties(instance, filters, true);

			foreach (PropertyDescriptor property in collection)
			{
				baseColl.Add(new PropertyDisplayPropertyDescriptor(property));
			}

			return baseColl;
		}

		public override bool GetPropertiesSupported(ITypeDescriptorContext context)
		{
			// Returning true makes callers such as a property grid ask GetProperties for the
			// sub-properties.
			return true;
		}
	}
}
