// Stand-ins for the vendor's Infragistics.Win.AppStyling.Definitions custom-property types (AppStyleProperty, AppStylePropertyConverter, ValueConstraint): plain stand-ins that hold what they are given.
using System;

namespace Infragistics.Win.AppStyling.Definitions
{
	/// <summary>
	/// A custom property a component offers to style libraries.
	/// </summary>
	public class AppStyleProperty
	{
		private string name;
		private Type type;
		private AppStylePropertyConverter converter;
		private object defaultValue;
		private ValueConstraint constraint;
		private string description;

		/// <summary>
		/// Initializes a new custom property.
		/// </summary>
		public AppStyleProperty(string name, Type type, AppStylePropertyConverter converter)
		{
			this.name = name;
			this.type = type;
			this.converter = converter;
		}

		/// <summary>Returns the name.</summary>
		public string Name { get { return this.name; } }

		/// <summary>Returns the type.</summary>
		public Type Type { get { return this.type; } }

		/// <summary>Returns the converter.</summary>
		public AppStylePropertyConverter Converter { get { return this.converter; } }

		/// <summary>Gets or sets the default value.</summary>
		public object DefaultValue { get { return this.defaultValue; } set { this.defaultValue = value; } }

		/// <summary>Gets or sets the constraint.</summary>
		public ValueConstraint Constraint { get { return this.constraint; } set { this.constraint = value; } }

		/// <summary>Gets or sets the description.</summary>
		public string Description { get { return this.description; } set { this.description = value; } }
	}

	/// <summary>
	/// Converts a custom property's values.
	/// </summary>
	public class AppStylePropertyConverter
	{
	}

	/// <summary>
	/// Constrains a custom property's values.
	/// </summary>
	public class ValueConstraint
	{
	}
}
